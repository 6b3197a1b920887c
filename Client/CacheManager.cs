/*
 * Helpers of the model and sales charts: Month gives the first day of a month (months past 12 or
 * below 1 roll into the next or last year), Periods the period list of both charts, and
 * CacheManager the model of a goods number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    public static class CacheManagerExtensions
    {
        public static DateTime Month(this Form form, int year, int month)
        {
            return new DateTime(year, 1, 1).AddMonths(month - 1);
        }

        /// <summary>
        /// 上月, the twelve months from the month before last, 本月, 一周, 一月 (indexes 0 to 15).
        /// </summary>
        public static object[] Periods(this Form form)
        {
            var items = new List<object> { "上月" };
            DateTime time = Module.Main.lastmonth.AddMonths(-1);
            for (int i = 1; i < 13; i++)
                items.Add(form.Month(time.Year, (time.Month + i) - 1));
            items.AddRange(new object[] { "本月", "一周", "一月" });
            return items.ToArray();
        }

        /// <summary>
        /// The model of the filter's code: the stored MyModel of that ModelCode, else one named after
        /// the goods item of that number.
        /// </summary>
        public static T CacheManager<T>(this Form form, MyGoodsFilter filter) where T : class
        {
            var store = new Store();
            var model = store.List<MyModel>(m => m.ModelCode == filter.Code).FirstOrDefault();
            if (model == null)
            {
                var goods = store.List<MyGoods>(g => g.GoodsNo == filter.Code).FirstOrDefault();
                model = new MyModel { ModelCode = filter.Code, Name = goods == null ? filter.Code : goods.GoodsName };
            }
            return model as T;
        }
    }
}
