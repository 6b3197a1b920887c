/*
 * Lists the kinds of journal entries, numbered 0 to 13 in declaration order, each carrying a
 * Chinese display label in its Description attribute.
 */
using System.ComponentModel;

namespace Entity
{
    [System.Serializable]
    public enum JournalType
    {
        [Description("应收")]
        NeedReceive,
        [Description("应付")]
        NeedPay,
        [Description("收款")]
        Receive,
        [Description("付款")]
        Pay,
        [Description("收入")]
        Income,
        [Description("支出")]
        Expense,
        /// <summary>
        /// From here to PrePayToExpense the names match WriteOffType, but the numbers do not:
        /// PreReceiveWoNeedReceive is 6 here and 0 there.
        /// </summary>
        [Description("预收冲应收")]
        PreReceiveWoNeedReceive,
        [Description("预付冲应付")]
        PrePayWoNeedPay,
        [Description("应付转收入")]
        NeedPayToIncome,
        [Description("应收转支出")]
        NeedReceiveToExpense,
        [Description("预收转收入")]
        PreReceiveToIncome,
        [Description("预付转支出")]
        PrePayToExpense,
        [Description("转账")]
        Transfer,
        [Description("退款")]
        退款
    }
}
