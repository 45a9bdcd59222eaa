/*
 * Supplies fixed code-to-label lookup tables for selection lists, and a small item type that pairs
 * display text with any value. Each lookup method builds and returns a new Dictionary on every
 * call. The key is the code and the value is the display label, so a caller can change the result
 * without affecting later calls.
 */
using System.Collections.Generic;

namespace DordaVik.Helper
{
    class DropHelper
    {

        #region 证件类型
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so any new entry here or in the other tables
        /// needs a code not already present.
        /// </summary>
        public Dictionary<string, string> CredenecType()
        {
            var d = new Dictionary<string, string>();
            d.Add("02", "居民身份证");
            d.Add("03", "社保卡");
            return d;
        }
        #endregion
        #region 疾病类别
        public Dictionary<string, string> DiseName()
        {
            var d = new Dictionary<string, string>();
            d.Add("M07000", "痛风");
            d.Add("M07807", "慢性肾脏病");
            d.Add("M01703", "甲状腺毒性心脏病");
            d.Add("M07200", "强直性脊柱炎");
            return d;
        }
        #endregion
        #region 交易类型
        public Dictionary<string, string> BizType()
        {
            var d = new Dictionary<string, string>();
          d.Add("1", "一类门特");
            d.Add("2", "二类门特");
            return d;
        }
        #endregion
        #region 定点医药机构编号
        public Dictionary<string, string> Medinsinfo()
        {
            var d = new Dictionary<string, string>();
            d.Add("2399001000058", "示例定点机构甲");
            d.Add("3100001000345", "示例定点机构乙");
            return d;
        }
        #endregion



        /// <summary>
        /// Binding item for list controls. Value can hold any object, and ToString returns Text so
        /// a ComboBox shows the label. While Text is unset, ToString returns null.
        /// </summary>
        public class ComboBoxItem
        {
            private string _text = null;
            private object _value = null;

            public string Text
            {
                get
                {
                    return this._text;
                }

                set
                {
                    this._text = value;
                }
            }
            public object Value
            {
                get
                {
                    return _value;
                }

                set
                {
                    this._value = value;
                }
            }

            public override string ToString()
            {
                return _text;
            }
        }

    }
}
