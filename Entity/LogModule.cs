/*
 * Lists the areas a log entry can belong to, numbered 0 to 18 in declaration order, each with a
 * Chinese Description label.
 */
using System.ComponentModel;

namespace Entity
{
    public enum LogModule
    {
        /// <summary>
        /// Because User takes 0, each journal-named member here sits one above its JournalType
        /// counterpart; for example, NeedReceive is 1 here and 0 there.
        /// </summary>
        [Description("用户")]
        User,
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
        [Description("收支分类")]
        Cate,
        [Description("资金账户")]
        Bank,
        [Description("往来单位")]
        Company,
        [Description("业务项目")]
        Project,
        [Description("其他")]
        Other
    }
}
