using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class ServicePrintTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();
        private readonly string unique = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public void Dispose() => env.Dispose();

        private MyService Service(int parts)
        {
            var service = new MyService
            {
                No = unique, CreateTime = new DateTime(2026, 5, 1, 9, 30, 0), Store = new MyStore { Name = "本店" },
                Customer = new MyCustomer { Name = "Zhang", Phone = "13800001111", QC_CarNo = "A12345" },
                RGoodsModel = new MyModel { Name = "Model-X9" }, SN = "SN778", Worker = new MyUser { Name = "Li" },
                Remark = "ABCDEFGHIJKLMNOPQRSTUVWXYZ", Amount = 123.5m, FreeAmount = 3.5m
            };
            service.DetailsProblem.Add(new MyServiceDetailProblem { Problem = new MyProblem { Name = "Leak" }, Amount = 80 });
            for (int i = 0; i < parts; i++)
                service.DetailsParts.Add(new MyServiceDetailParts { Goods = new MyGoods { GoodsName = "Part" + i }, Count = 2 });
            return env.Store.Save(service);
        }

        [Fact]
        public void ServicePreviewSavesAndResetsItsSettings()
        {
            var form = new frmPrintServicePreview_new(Service(1));
            form.Show();
            Find<TextBox>(form, "txtTopLeftMargin").Text = "0.50";
            Find<ComboBox>(form, "cboRollNumber").SelectedIndex = 1;
            Find<Button>(form, "btnSaveAllSettings").PerformClick();
            form.Dispose();
            var again = new frmPrintServicePreview_new(Service(1));
            again.Show();
            Assert.Equal("0.50", Find<TextBox>(again, "txtTopLeftMargin").Text);
            Assert.Equal(1, Find<ComboBox>(again, "cboRollNumber").SelectedIndex);
            Find<Button>(again, "btnResetDefault").PerformClick();
            Assert.Equal("0.00", Find<TextBox>(again, "txtTopLeftMargin").Text);
            Assert.Contains("\"TopLeftMargin\":0.0", LocalSetting.Settings["PrintSettingService"]);
            again.Dispose();
        }
    }
}
