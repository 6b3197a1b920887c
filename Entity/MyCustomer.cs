/*
 * Holds one customer record: identity, contact details, a default flag, creation time, a car
 * number, and three outstanding balances for receivables, rebates and installation fees.
 */
using System;

namespace Entity
{
    public class MyCustomer
    {
        public static readonly UInt64 SANKE_ID = 1u;
        public bool? IsSanke
        {
            get
            {
                // Yields true only when Id equals SANKE_ID (1); every other Id gives null, never
                // false.
                return Id == SANKE_ID ? true : null;
            }
        }
        public ulong Id { get; set; }
        // 类别
        public string Cate { get; set; }
        // 名称
        public string Name { get; set; }
        // 编号
        public string Number { get; set; }
        // 电话
        public string Phone { get; set; }
        // 地址
        public string Address { get; set; }
        // 备注
        public string Remark { get; set; }
        // 默认值
        public bool? Default { get; set; }
        public DateTime CreateTime { get; set; }
        // 应收款
        public decimal SalesUnAmount { get; set; }
        // 应返利
        public decimal RecycleUnAmount { get; set; }
        // 应付安装费
        public decimal ServiceUnAmount { get; set; }
        // 全车号
        public string QC_CarNo { get; set; }
    }
}
