/*
 * Sends a WatchAdsRewardReq with the product type as a number and the attach string, either at
 * once through Do or, through Request, once connected and playing; no reply handler is set up
 * here.
 */
using System.Collections;
using Protocol;
using UnityEngine;

public class WatchAdsRewardModel : BaseModel
{

    public static void Do(GlobalConfig.PayProductType _product, string _attach)
    {
        WatchAdsRewardReq _req = new WatchAdsRewardReq ();
		_req.ProductType = (uint)_product;
		_req.Attach = _attach;
        BaseModel.SendTos (_req);
    }

	
    public static IEnumerator Request(GlobalConfig.PayProductType _product, string _attach)
    {
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        Do(_product, _attach);
    }
}
