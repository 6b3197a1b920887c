/*
 * Part of the stand-in server: the stock action. UpdateMultipleEx writes the given settings onto
 * every given stock slip.
 */
using System.Collections.Generic;
using DataAgent;
using Entity;
using Newtonsoft.Json;

namespace AgentServer
{
    /// <summary>
    /// 出库单: UpdateMultipleEx 把同一组设置(小组、验货员、供应商、付款方式)写到每张单据上。
    /// </summary>
    public static class StockAction
    {
        private class UpdateRequest
        {
            public List<ulong> stockIds { get; set; }
            public MyStockFiler filler { get; set; }
        }

        public static object Handle(string verb, string json)
        {
            if (verb != "UpdateMultipleEx")
                throw new System.NotSupportedException(verb);
            var request = JsonConvert.DeserializeObject<UpdateRequest>(json);
            var store = new Store();
            var filler = request.filler;
            var updated = new List<MyStock>();
            foreach (var id in request.stockIds ?? new List<ulong>())
            {
                var stock = store.Get<MyStock>(id);
                if (stock == null)
                    continue;
                if (filler.InventoryFlow != null && filler.InventoryFlow.Warehouses != null && filler.InventoryFlow.Warehouses.Length == 1)
                    stock.Warehouse = filler.InventoryFlow.Warehouses[0];
                if (filler.VerifyUser != null && filler.VerifyUser.Length == 1)
                    stock.VerifyUser = filler.VerifyUser[0];
                if (filler.Supplier != null)
                    stock.Supplier = filler.Supplier;
                if (filler.PayType != null)
                    stock.PayType = filler.PayType;
                updated.Add(store.Save(stock));
            }
            return updated.ToArray();
        }
    }
}
