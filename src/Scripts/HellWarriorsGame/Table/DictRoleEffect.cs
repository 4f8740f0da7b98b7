/*
 * Death effect and sound names for a role, with deadFlyEffectStr split on ";" into
 * deadFlyEffectArray by Split1DStr whenever it is assigned.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
    public class DictRoleEffect : Core.DictTableBase
    {
        private string _deadFlyEffectStr;

        //死亡音效
        public string deadSound { get; set; }
        //去死音效
        public string deadHitSound { get; set; }
        //死了打击地的效果
        public string deadHitEffect { get; set; }
        //死亡飞出特效列表
        public string deadFlyEffectStr
        {
            get
            {
                return _deadFlyEffectStr;
            }
            set
            {
                // Raw text is stored before splitting, so the getter returns it exactly as set.
                _deadFlyEffectStr = value;
                deadFlyEffectArray = Split1DStr(value, ";");
            }
        }
        public string[] deadFlyEffectArray { get; set; }
    }
}
