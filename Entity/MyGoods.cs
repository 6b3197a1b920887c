using System;

namespace Entity
{
    /// <summary>
    /// Goods the shop sells: the names, the codes, the prices and the stock.
    /// </summary>
    public class MyGoods
    {
        public ulong Id { get; set; }

        public string GoodsNo { get; set; }

        public string GoodsName { get; set; }

        /// <summary>
        /// Pinyin short code, for search.
        /// </summary>
        public string GoodsPinyin { get; set; }

        public string GoodsSpec { get; set; }

        public string GoodsUnit { get; set; }

        public string Barcode1 { get; set; }

        /// <summary>
        /// Key of the goods category.
        /// </summary>
        public string Xplx { get; set; }

        /// <summary>
        /// File name of the goods picture.
        /// </summary>
        public string Image { get; set; }

        public decimal Price { get; set; }

        public decimal RetailPrice { get; set; }

        public decimal MemberPrice1 { get; set; }

        /// <summary>
        /// Purchase price.
        /// </summary>
        public decimal PurPrice { get; set; }

        public decimal SalePrice1 { get; set; }

        public string AmountRule { get; set; }

        public decimal Stock { get; set; }

        public decimal StockMax { get; set; }

        public decimal StockMin { get; set; }

        /// <summary>
        /// Quantity sold.
        /// </summary>
        public decimal SellNum { get; set; }

        /// <summary>
        /// Sort order.
        /// </summary>
        public int GoodsIndex { get; set; }

        public DateTime AddTime { get; set; }

        /// <summary>
        /// Null until the goods is changed.
        /// </summary>
        public DateTime? ModTime { get; set; }

        public string Remark { get; set; }

        public ulong SupplierId { get; set; }

        /// <summary>
        /// The goods may no longer be bought or sold.
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// The price before any discount: the retail price.
        /// </summary>
        public decimal FullPrice()
        {
            return this.RetailPrice;
        }

        /// <summary>
        /// Goods keep no discount, so no discount is ever valid.
        /// </summary>
        public bool IsGoodsDiscountValid()
        {
            return false;
        }
    }
}
