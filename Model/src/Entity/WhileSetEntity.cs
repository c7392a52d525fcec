/*
 * A serializable record of five strings: a name, sub-name, parameter, test value and range value.
 */
using System;

namespace Model.Entity
{
    [Serializable]
    public class WhileSetEntity
    {
        /// <summary>
        /// 机型
        /// </summary>
        public string Name { get; set; }

        public string SubName { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public string Parameter { get; set; }
        /// <summary>
        /// 测试值
        /// </summary>
        public string WhileValue { get; set; }
        /// <summary>
        /// 范围值
        /// </summary>
        public string RangeValue { get; set; }

        /// <summary>
        /// Joins all five values as labeled pairs, and a null value appears as empty text. For
        /// example, Name "A" with the rest null gives
        /// "Name:A,SubName:,Parameter:,WhileValue：,RangeValue:". The WhileValue label uses a
        /// full-width colon.
        /// </summary>
        public override string ToString()
        {
            return "Name:" + Name + ",SubName:" + SubName + ",Parameter:" + Parameter + ",WhileValue：" + WhileValue + ",RangeValue:" + RangeValue;
        }
    }
}
