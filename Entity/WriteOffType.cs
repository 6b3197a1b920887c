/*
 * Lists six write-off kinds numbered 0 to 5, each with a Chinese Description label; the last four
 * repeat WriteOffBadType's members in the same order.
 */
using System.ComponentModel;

namespace Entity
{
    [System.Serializable]
    public enum WriteOffType
    {
        /// <summary>
        /// JournalType uses these names at 6 to 11 in a different order; for example,
        /// NeedPayToIncome is 8 there and 5 here.
        /// </summary>
        [Description("预收冲应收")]
        PreReceiveWoNeedReceive,
        [Description("预付冲应付")]
        PrePayWoNeedPay,
        [Description("预收转收入")]
        PreReceiveToIncome,
        [Description("预付转支出")]
        PrePayToExpense,
        [Description("应收转支出")]
        NeedReceiveToExpense,
        [Description("应付转收入")]
        NeedPayToIncome
    }
}
