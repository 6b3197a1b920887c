/*
 * Models a journal entry that moves Amount through an optional outgoing fund (FundOut) and an
 * optional incoming fund (FundIn), and derives signed figures from it for the bill, inventory and
 * budget regions. Most signed figures multiply Amount by the sign from GetFundsDirection, which
 * depends on the asset kinds of the two funds; the inventory figures use IsFundIn instead. Each
 * group splits on whether JournalType is 退款, putting refunds into a write-off figure and other
 * entries into the main figure, and a Current property picks between them.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entity
{
    public class MyJournal
    {
        public virtual JournalType? JournalType { get; set; }
        public ulong Id { get; set; }
        public string No { get; set; }
        public DateTime CreateTime { get; set; }
        public string Remark { get; set; }
        public MyCompany Company { get; set; }
        public MyCate Cate { get; set; }
        public MyProject Project { get; set; }
        public MyUser Employee { get; set; }
        public MyUser User { get; set; }
        public MyFund FundIn { get; set; }
        public MyFund FundOut { get; set; }
        /// <summary>
        /// Prefers the outgoing fund; null only when both FundOut and FundIn are null.
        /// </summary>
        public MyFund Fund { get { return this.FundOut ?? this.FundIn; } }
        public decimal Amount { get; set; }
        public decimal WoAmount { get; set; }
        /// <summary>
        /// Open amount after the write-off, e.g. 100 - 30 = 70; negative when WoAmount exceeds
        /// Amount.
        /// </summary>
        public virtual decimal UnWoAmount { get { return this.Amount - this.WoAmount; } }
        public DateTime TargetTime { get; set; }//预计还款时间
        public int TargetTimeDays { get { return Utils.ToDaysDiff(DateTime.Now, this.TargetTime); } }//天数差
        public CompanyType? CompanyType { get; set; }
        /// <summary>
        /// 获取详情金额
        /// </summary>
        /// <param name="details"></param>
        /// <returns></returns>
        public static decimal GetDetailsAmount(List<MyJournalGoods> details)
        {
            if (details == null)
                return 0;
            // Each line adds its Amount, the line total that MyJournalGoods.Price divides by
            // Count; a null list counts as 0.
            return details.Sum(d => d.Amount);
        }
        /// <summary>
        /// 获取详情数量
        /// </summary>
        /// <param name="details"></param>
        /// <returns></returns>
        public static decimal GetDetailsCount(List<MyJournalGoods> details)
        {
            if (details == null)
                return 0;
            return details.Sum(d => d.Count);
        }
        /// <summary>
        /// True when FundOut is missing or an active asset while FundIn is not a debt fund; false
        /// in the reverse case; null when both checks agree. Example: a non-debt FundIn alone gives
        /// asset true and debt false, so true; with no funds both are true, so null.
        /// </summary>
        public bool? IsFundIn
        {
            get
            {
                bool asset = this.FundOut == null || this.FundOut.Asset.Equals(MyFund.Assets.activeAssets);
                bool debt = this.FundIn == null || this.FundIn.Asset.Equals(MyFund.Assets.debt);
                return asset == debt ? (bool?)null : asset;
            }
        }

        public List<ulong> Tags { get; set; }
        /// <summary>
        /// Null when TagsList is null; built from TagsList only, not from the Tags ids.
        /// </summary>
        public List<string> TagNames { get { return this.TagsList?.Select(t => t.Name).ToList(); } }
        public List<MyTag> TagsList { get; set; }
        #region 账单需求

        /// <summary>
        /// 账单确认金额 = 钱包流水金额*方向系数-退款流水实退金额
        /// </summary>
        public virtual decimal? Bill_NeedAmount { get { return this.Bill_RpAmount - this.Bill_WoAmount; } }
        /// <summary>
        /// 账单实际金额 = 钱包流水金额*方向系数
        /// </summary>
        public virtual decimal? Bill_RpAmount
        {
            get
            {
                // Refunds have no actual bill amount, so Bill_NeedAmount and Bill_CurrentAmount
                // are null for them too; a null JournalType is not equal to 退款 and counts as a
                // non-refund.
                if (this.JournalType.Equals(Entity.JournalType.退款))
                    return null;

                decimal? rate = GetFundsDirection();
                if (rate == null)
                    return null;
                return this.Amount * rate.Value;
            }
        }
        /// <summary>
        /// 账单退款金额 = 钱包流水金额*方向系数
        /// </summary>
        public virtual decimal? Bill_WoAmount { get { return this.Bill2_WoAmount; } }
        /// <summary>
        /// 当前账单金额 = 账单确认金额>0 && 退款金额>0 退款金额 : 账单确认金额
        /// </summary>
        public virtual decimal? Bill_CurrentAmount
        {
            get
            {
                decimal? needAmount = this.Bill_NeedAmount;
                if (needAmount == null)
                    return null;
                decimal? woAmount = this.Bill_WoAmount;
                if (woAmount == null)
                    return null;
                // For non-refunds woAmount is 0, so needAmount is returned; the write-off is
                // chosen only when both values are positive.
                return needAmount > 0 && woAmount > 0 ? woAmount : needAmount;
            }
        }
        /// <summary>
        /// 分摊账单确认金额 = 钱包流水金额*方向系数-退款流水实退金额
        /// </summary>
        public decimal? Bill2_NeedAmount { get { return this.Bill2_RpAmount - this.Bill2_WoAmount; } }
        /// <summary>
        /// 分摊账单实际金额 = 钱包流水金额*方向系数
        /// </summary>
        public decimal? Bill2_RpAmount
        {
            get
            {
                decimal? rate = GetFundsDirection();
                if (rate == null)
                    return null;
                return this.Amount * rate.Value;
            }
        }
        /// <summary>
        /// 分摊账单退款金额 = 钱包流水金额*方向系数
        /// </summary>
        public decimal? Bill2_WoAmount
        {
            get
            {
                // A non-refund has no write-off, so its Bill2_NeedAmount equals Bill2_RpAmount.
                if (!this.JournalType.Equals(Entity.JournalType.退款))
                    return decimal.Zero;

                decimal? rate = GetFundsDirection();
                if (rate == null)
                    return null;
                // Negated, so subtracting it in Bill2_NeedAmount adds it back: a refund of 100
                // with rate 1 gives RpAmount 100, WoAmount -100 and NeedAmount 200.
                return this.Amount * rate.Value * -1;
            }
        }
        public decimal? Bill2_CurrentAmount
        {
            get
            {
                decimal? needAmount = this.Bill2_NeedAmount;
                if (needAmount == null)
                    return null;
                decimal? woAmount = this.Bill2_WoAmount;
                if (woAmount == null)
                    return null;
                // With that refund, needAmount 200 is positive but woAmount -100 is not, so 200 is
                // returned.
                return needAmount > 0 && woAmount > 0 ? woAmount : needAmount;
            }
        }
        #endregion

        #region 库存需求

        public virtual decimal Need_Amount
        {
            get
            {
                if (this.JournalType.Equals(Entity.JournalType.退款))
                    return decimal.Zero;
                // The sign depends only on IsFundIn: an incoming flow counts negative, and an
                // outgoing or undetermined one counts positive, e.g. 50 flowing in gives -50.
                return (this.IsFundIn ?? false) ? this.Amount * -1 : this.Amount;
            }
        }
        public virtual decimal Need_WoAmount
        {
            get
            {
                if (!this.JournalType.Equals(Entity.JournalType.退款))
                    return decimal.Zero;
                // Signs are the reverse of Need_Amount, so a refund of 50 flowing in gives +50.
                return (this.IsFundIn ?? false) ? this.Amount : this.Amount * -1;
            }
        }
        public virtual decimal Need_CurrentAmount { get { return this.JournalType.Equals(Entity.JournalType.退款) ? this.Need_WoAmount : this.Need_Amount; } }
        #endregion

        #region 预算需求
        /// <summary>
        /// Gives the sign that the amount figures multiply by: FundOut alone gives -1, a non-debt
        /// FundIn alone 1, a debt FundIn alone -1, FundOut with a non-debt FundIn 0, and FundOut
        /// with a debt FundIn sums to -2, which is returned as 1. Null when neither fund is set.
        /// </summary>
        decimal? GetFundsDirection()
        {
            if (this.FundIn == null && this.FundOut == null)
                return null;

            decimal rate = 0;
            if (this.FundOut != null)
            {
                if (this.FundOut.Asset.Equals(MyFund.Assets.liabilities))
                    rate = -1;
                else
                    rate = -1;
            }
            if (this.FundIn != null)
            {
                if (this.FundIn.Asset.Equals(MyFund.Assets.debt))
                    rate += -1;
                else
                    rate += 1;
            }
            if (rate.Equals(-2))
                return 1;//全退款
            return rate;
        }

        public virtual decimal Pre_Amount
        {
            get
            {
                // Unlike Bill2_RpAmount, a refund or a missing fund gives 0 instead of null.
                if (this.JournalType.Equals(Entity.JournalType.退款))
                    return 0;

                decimal? rate = GetFundsDirection();
                if (rate == null)
                    return 0;
                return this.Amount * rate.Value;
            }
        }
        public virtual decimal Pre_WoAmount
        {
            get
            {
                if (!this.JournalType.Equals(Entity.JournalType.退款))
                    return 0;

                decimal? rate = GetFundsDirection();
                if (rate == null)
                    return 0;
                // Matches Bill2_WoAmount for refunds, but a missing fund gives 0.
                return this.Amount * rate.Value * -1;
            }
        }
        public virtual decimal Pre_CurrentAmount { get { return this.JournalType.Equals(Entity.JournalType.退款) ? this.Pre_WoAmount : this.Pre_Amount; } }
        #endregion
    }

    /// <summary>
    /// Sorts journals by CreateTime, earliest first.
    /// </summary>
    public class JournalCreateTimeAsc : IComparer<MyJournal>
    {
        public int Compare(MyJournal x, MyJournal y)
        {
            return DateTime.Compare(x.CreateTime, y.CreateTime);
        }
    }
}
