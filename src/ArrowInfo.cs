/*
 * Fires a bomb object from the attacker's "bomb" skeleton slot toward a target point on a gravity
 * arc, then damages the target and nearby mine or piece points when it lands. The constructor
 * places and skins the object and solves the launch velocities. Update must then run each frame
 * and returns true on landing. Clear destroys the object, either at once when effects are off or
 * later from the "attack" animation event.
 */
using System;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;

public class ArrowInfo
{
    private PointInfo aim;
    private MinerInfo attacker;
    private GameObject bomb;
    private float g = -30;
    private float duration;
    private float vx;
    private float vy;
    public ArrowInfo(PointInfo _aim, MinerInfo _attacker, float stoneValue = 1)
    {
        aim = _aim;
        attacker = _attacker;
        bomb = GameObject.Instantiate(GlobalResources.resourceForKey("Prefabs/bomb") as GameObject);
        // The bomb is sized like the attacker and grows further under the Craze buff.
        float scale = GlobalGame.minerScaleWithMinerData(attacker.data) * GlobalGame.valueWithBuff(GlobalConfig.BuffType.Craze);
        
        bomb.transform.localScale = new Vector3(scale, scale, scale);
        Spine.Slot swordSlot = attacker.gameObject.GetComponent<SkeletonAnimation>().skeleton.FindSlot("bomb");
        if (swordSlot != null)
        {
            bomb.transform.localPosition = swordSlot.bone.GetWorldPosition(attacker.gameObject.transform);
        }

        // A value other than 1 switches to the layer-0 style skin and fades slots ending in that
        // style's suffix, e.g. stoneValue 0.25 gives alpha 0.75.
        if (stoneValue != 1)
        {
            GlobalConfig.StyleType style = GlobalGame.styleWithLayer(0);
            string skinName = GlobalGame.styleWithLayer(0).ToString();
            bomb.GetComponent<SkeletonAnimation>().initialSkinName = skinName;
            bomb.GetComponent<SkeletonAnimation>().Initialize(true);
            string endString = GlobalGame.styleEndString(style);
            foreach (Spine.Slot each in bomb.GetComponent<SkeletonAnimation>().skeleton.Slots)
            {
                if (each.Data.Name.EndsWith(endString))
                {
                    each.SetColor(new Color(1,1,1,1 - stoneValue));
                }
            }
        }
        // The object only frees itself when the "attack" animation raises its event, which Update
        // starts on landing.
        bomb.GetComponent<SkeletonAnimation>().state.Event += (state, trackIndex, e) =>
        {
            if (e.Data.Name == "attack")
            {
                Clear();
            }
        };
        Vector3 from = bomb.transform.localPosition;
        Vector3 to = aim.position3D();
        // The flight time grows with the height gap, e.g. from.y 2 and to.y 7 gives 0.8 s; then vy
        // is 18.25 so that 18.25*0.8 - 15*0.64 = 5.
        duration = .3f + Mathf.Abs(from.y - to.y) / 10;
        vx = (to.x - from.x) / duration;
        vy = (to.y - from.y - .5f * g * duration * duration) / duration;
    }

    public bool Update()
    {
        vy += g * Time.deltaTime;
        bomb.transform.localPosition += new Vector3(vx * Time.deltaTime, vy * Time.deltaTime, 0);
        duration -= Time.deltaTime;
        // After landing, every further call returns true and repeats the attacks, so the caller
        // should stop calling after the first true.
        if (duration <= 0)
        {
            aim.AttackMine(attacker, true);
            foreach (PointInfo each in  aim.aroundAllList.Values)
            {
                if (each.type == GlobalConfig.PointType.Mine || each.type == GlobalConfig.PointType.Piece)
                {
                    each.AttackMine(attacker, true);
                }
            }
            if (!GlobalPrefs.Effect())
            {
                Clear();
            }else
            {
                GlobalStatic.startAnimation(bomb, "attack");
                // Drawn one order above its position's layer so the blast shows over the point.
                bomb.GetComponent<MeshRenderer>().sortingOrder = PointInfo.layer(bomb.transform.localPosition) + 1;
            }
            
            return true;
        }
        return false;
    }
    public void Clear()
        {
        if (bomb != null)
        {
            GameObject.Destroy(bomb);
            bomb = null;
        }
    }
}
