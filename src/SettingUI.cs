/*
 * Drives one entry of a settings menu, picked by the inspector-set type. In Awake it sets the
 * translated title, may wire grey press feedback, and adds one click listener. That listener opens
 * another UI through GlobalController, flips a GlobalPrefs toggle, opens an external page, or
 * starts a share. Toggle entries show iconImage when the pref is on and iconImage2 when it is off,
 * refreshed after every flip. Update keeps the Share title in step with GlobalData.shareDate,
 * which ShowShare sets after a successful reward request.
 */
using Protocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Util;

public class SettingUI : MonoBehaviour
{
    /// <summary>
    /// Selects what Awake wires; Feedback has no case in the switch and no press handlers, so such
    /// an entry gets neither a title nor a listener.
    /// </summary>
    public enum SettingType
    {
        Music,
        Rate,
        Share,
        Feedback,
        Effect,
        Sound,
        Shake,
        Setting,
        Difficulty,
        Auto,
        AD,
        Forum,
        Account,
    }
    
    
	public SettingType type;
	
	public Button button;
	
	public Image btImage;
	
	public Image iconImage;
	
	public Image iconImage2;
	
	public Text titleText;
	
	/// <summary>
	/// Grey tint used while pressed; each channel is 200/255, about 0.78.
	/// </summary>
	private static Color pressColor = new Color(200f / 255.0f, 200f / 255.0f, 200f / 255.0f);
	
	void Awake() {
        // Only these four types get press feedback: pointer down tints the button, btImage, icons
        // and title grey, and pointer up resets them all to white, overwriting any other tint. The
        // icons may be null here, but button, btImage and titleText must be assigned.
        if (type == SettingType.Share || type == SettingType.Rate || type == SettingType.Forum
         || type == SettingType.Auto) {
            UIEventListener.Get(this.gameObject).onDown = delegate(GameObject eventData) {
                button.GetComponent<Image>().color = pressColor;
                btImage.color = pressColor;
                if (iconImage != null) {
                    iconImage.color = pressColor;
                }
                if (iconImage2 != null) {
                    iconImage2.color = pressColor;
                }
                titleText.color = pressColor;
            };

            UIEventListener.Get(this.gameObject).onUp = delegate(GameObject eventData) {
                button.GetComponent<Image>().color = Color.white;
                btImage.color = Color.white;
                if (iconImage != null) {
                    iconImage.color = Color.white;
                }
                if (iconImage2 != null) {
                    iconImage2.color = Color.white;
                }
                titleText.color = Color.white;
            };
        }

        switch (type) {
            
        case SettingType.Account:
            titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingAccount");
                
            this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
                GlobalController.accountUI.Show();
            });
            break;
            
        case SettingType.Auto:
            titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingAuto");
                
            this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
                GlobalController.autosUI.ShowAuto();
            });
            break;

        case SettingType.Setting:
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingSetting");
		          
		        this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
		            GlobalController.settingUI.ShowSetting();
		        });
                break;

        case SettingType.Difficulty:
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("Difficulty");
		          
		        this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
		            GlobalController.difficultyUI.Show();
		        });
                break;

        // Toggle pattern shared by Music, Sound, Shake and Effect: icons are synced once at start,
        // then each click passes the negation of the current pref and re-reads it for the icons.
        // With music on, a click calls BGMVolume(false) and the icons then follow whatever
        // VolumeBGM reports.
        case SettingType.Music:
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingMusic");
		        resetMusicImage();
		        this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
		            GlobalAudio.BGMVolume(!GlobalPrefs.VolumeBGM());
		            resetMusicImage();
		        });
                break;

        case SettingType.Sound:
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingSound");
		        resetSoundImage();
		        this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
		            GlobalAudio.SoundVolume(!GlobalPrefs.VolumeSound());
		            resetSoundImage();
		        });
                break;

        case SettingType.Shake:
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingShake");
		        resetShakeImage();
		        this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
		            GlobalPrefs.Vibrate(!GlobalPrefs.Vibrate());
		            resetShakeImage();
		        });
                break;

        // Deactivated on every platform except iPhone, though the title and listener are still set
        // up. The title key follows the WifiAD pref and is recomputed after each click.
        case SettingType.AD:
                gameObject.SetActive(Application.platform == RuntimePlatform.IPhonePlayer);
                
                titleText.GetComponent<Text>().text = GlobalCSV.Translate(GlobalPrefs.WifiAD() ? "SettingAD" : "SettingADWifi");
                resetADImage();
                this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
                    GlobalPrefs.WifiAD(!GlobalPrefs.WifiAD());
                    resetADImage();
                    
                    titleText.GetComponent<Text>().text = GlobalCSV.Translate(GlobalPrefs.WifiAD() ? "SettingAD" : "SettingADWifi");
                });
                break;

        // On iPhone the reward wording is used only when the game IsForSale and the user is
        // RateAble, else the plain wording; every other platform gets a third key.
        case SettingType.Rate:
            if (Application.platform == RuntimePlatform.IPhonePlayer) {
                titleText.GetComponent<Text>().text = (GlobalGame.IsForSale && GlobalData.user.RateAble) ? 
                    GlobalCSV.Translate("SettingRate") : 
                    GlobalCSV.Translate("SettingRateNormal");
            }
            else {
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingRateNormal2");
            }

            // Hidden when cnCheck is set, but Awake goes on, so the listener is still attached.
            this.gameObject.SetActive(!GameConfig.cnCheck);

            // For a rateable iPhone user a tip naming diamondRewardRate comes first, and only its
            // OK callback opens the review page, records RateIOS(true) and switches to the plain
            // title. Other iPhone users go straight to the review page.
            if (Application.platform == RuntimePlatform.IPhonePlayer) {
                this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
                    if (GlobalGame.IsForSale && GlobalData.user.RateAble) {
                        int addDiamond = GameConfig.diamondRewardRate;

                        GlobalTips.addTip(string.Format(GlobalCSV.Translate("SettingRateTip"), addDiamond), GlobalCSV.Translate("OK"), delegate() {
                                Umeng.Analytics.Event("mRate");
                                Application.OpenURL("itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=" + GameConfig.AppID_IOS);
                                GlobalPrefs.RateIOS(true);
                                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingRateNormal");
                            }, true).Close();
                    }
                    else {
                        Umeng.Analytics.Event("mRate");
                        Application.OpenURL("itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=" + GameConfig.AppID_IOS);
                    }
                });

            }
            else if (Application.platform == RuntimePlatform.Android) {
                // The review page depends on GameConfig.androidChannel: one channel has its own
                // page and all others share a second one. Platforms other than iPhone and Android
                // get no click listener.
                this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
                    Umeng.Analytics.Event("mRate");
                    
                    GlobalConfig.AndroidChannel channel = GameConfig.androidChannel;
                    
                    // GooglePlay
                	if (channel == GlobalConfig.AndroidChannel.GooglePlay) {
                	    Application.OpenURL("https://play.google.com/store/apps/details?id=com.RenvaRel.MineLost&rdid=com.RenvaRel.MineLost");
                	}
                	else {
                	    Application.OpenURL("https://www.taptap.com/app/48172/review");
                	}
                });
            }
            break;

        case SettingType.Forum:
                this.gameObject.SetActive(!GameConfig.cnCheck);

                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingForum");

		        this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
		            Application.OpenURL(GameConfig.forumUrl);
		        });
		        
                break;

        case SettingType.Share:
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingShare");

                this.gameObject.SetActive(!GameConfig.cnCheck);

                this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {

                    // While a share can be rewarded, a tip naming diamondRewardShare comes first
                    // and ShowShare runs from its OK callback; otherwise sharing starts directly.
                    if (GlobalGame.isShareAbled()) {
			            GlobalTips.addTip(string.Format(GlobalCSV.Translate("SettingShareTip"), GameConfig.diamondRewardShare), GlobalCSV.Translate("OK"), delegate() {
							ShowShare();
			            }, true).Close();
			        }
			        else {
			            ShowShare();
			        }
		        });
                break;

        case SettingType.Effect:
                titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingEffect");
		        resetEffectImage();
		        this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
		            GlobalPrefs.Effect(!GlobalPrefs.Effect());
		            resetEffectImage();
		        });
                break;
                
		}
    }
    
    /// <summary>
    /// Each reset method shows iconImage when its pref is on and iconImage2 when off, so exactly
    /// one shows; unlike the press handlers these need both images assigned.
    /// </summary>
    private void resetMusicImage() {
        iconImage.gameObject.SetActive(GlobalPrefs.VolumeBGM());
        iconImage2.gameObject.SetActive(!GlobalPrefs.VolumeBGM());
    }
    
    private void resetSoundImage() {
        iconImage.gameObject.SetActive(GlobalPrefs.VolumeSound());
        iconImage2.gameObject.SetActive(!GlobalPrefs.VolumeSound());
    }
    
    private void resetEffectImage() {
	    iconImage.gameObject.SetActive(GlobalPrefs.Effect());
	    iconImage2.gameObject.SetActive(!GlobalPrefs.Effect());
    }
    
    private void resetShakeImage() {
        iconImage.gameObject.SetActive(GlobalPrefs.Vibrate());
        iconImage2.gameObject.SetActive(!GlobalPrefs.Vibrate());
    }
    
    private void resetADImage() {
        iconImage.gameObject.SetActive(GlobalPrefs.WifiAD());
        iconImage2.gameObject.SetActive(!GlobalPrefs.WifiAD());
    }
    
    /// <summary>
    /// Starts sharing and handles the result. A success is logged with the platform name; if
    /// rewardable, a loading overlay covers the server request, and only a response with Br.Code 0
    /// goes on to store NextValidTime as the next share time.
    /// </summary>
    private void ShowShare() {
        Debug.Log("Share");
		GlobalShare.ShowShare((bool success, Platform platform) => {
            if (success) {
                Debug.Log("xxxxxx  share success");
                
                Umeng.Analytics.Event("mShare", platform.ToString());
    
    			if (GlobalGame.isShareAbled()) {
    
    			    GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "分享奖励");
    			    // The request runs as a coroutine owned by this component, so it depends on
    			    // this GameObject staying active; LoadingHide is only called from its
    			    // callback.
    			    StartCoroutine(ShareRewardModel.Request((ShareRewardResp resp) => {
    			        GlobalLoading.LoadingHide();
    			        if (resp.Br.Code == 0) {
    			            Debug.Log("分享奖励成功");
    			        }
    			        else {
    			            Debug.LogError("分享奖励失败");
    			            // A non-zero code returns before shareDate changes, so no cooldown is
    			            // stored and no reward is given.
    			            return;
    			        }
    			        
    			        GlobalData.shareDate = resp.NextValidTime;
    			        
    			        int addDiamond = GameConfig.diamondRewardShare;
    			        
    			        // Diamonds are credited and animated from both the tip's OK and close
    			        // callbacks; a reward of zero or less shows no tip.
    			        if (addDiamond > 0) {
    			            GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyTip"), addDiamond), GlobalCSV.Translate("OK"), delegate() {
    			                GlobalData.UserAddDiamond(addDiamond);
    			                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(addDiamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
    			            }, true).Close(delegate() {
    			                GlobalData.UserAddDiamond(addDiamond);
    			                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(addDiamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
    			            });
    			        }
    			    }));
			    }
			    else {
			        // Shares outside the reward window get only a short confirmation.
			        GlobalTips.addTipLite(GlobalCSV.Translate("ShareSuccess"));
			    }

			}
			else {
			    Debug.Log("xxxxxx  share fail:");
			    
			    GlobalTips.addTipLite(GlobalCSV.Translate("ShareError"));
		    }
		});
    }

    /// <summary>
    /// Acts only while the game is playing and this entry is active, and only for Share: while
    /// rewardable the title is the plain share text, otherwise it adds the time left until
    /// shareDate.
    /// </summary>
    void Update() {
        if (!GlobalGame.isPlaying) {
            return;
        }
        
        if (!gameObject.activeInHierarchy) {
            return;
        }
        
        if (type == SettingType.Share) {
			if (GlobalGame.isShareAbled()) {
		        titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingShare");
			}
			else {
				// E.g. shareDate 1000 and TimeNow 940 give 60 seconds, narrowed to int for
				// TimestampToString.
				long seconds = GlobalData.shareDate - GlobalGame.TimeNow();
			    titleText.GetComponent<Text>().text = GlobalCSV.Translate("SettingShareNormal") + string.Format(GlobalCSV.Translate("Info"), GlobalGame.TimestampToString((int)seconds));
			}
        }
    }
}
