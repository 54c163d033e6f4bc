/*
 * Assigns every setting to itself before saving, so each one counts as changed and all of them are
 * written out.
 */
using System.Configuration;

namespace WakfuLancher.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono 只写出改过的设置值，没改过的写成空值，所以保存前把每一项都重新赋值一次
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty p in Properties)
            {
                this[p.Name] = this[p.Name];
            }
            base.Save();
        }
    }
}
