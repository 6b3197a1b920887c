/*
 * Lists four conversions numbered 0 to 3, in the same order as WriteOffType's last four members,
 * which sit two higher there: PreReceiveToIncome is 0 here and 2 there.
 */
using System.ComponentModel;

namespace Entity
{
    [System.Serializable]
    public enum WriteOffBadType
    {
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
