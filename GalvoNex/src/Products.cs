using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;

namespace GalvoNex
{
    /// <summary>
    /// Maps each product name of devices.json to its panel and to the device's own forms.
    /// </summary>
    internal class Product
    {
        public Func<ISimpleLogger, BaseContent> CreatePanel;
        public List<KeyValuePair<string, Func<BaseContent, ISimpleLogger, Form>>> Forms = new List<KeyValuePair<string, Func<BaseContent, ISimpleLogger, Form>>>();

        public Product Form(string caption, Func<BaseContent, ISimpleLogger, Form> create)
        {
            Forms.Add(new KeyValuePair<string, Func<BaseContent, ISimpleLogger, Form>>(caption, create));
            return this;
        }
    }

    internal static class Products
    {
        public static readonly Dictionary<string, Product> All = new Dictionary<string, Product>
        {
            ["DR124"] = new Product { CreatePanel = logger => new DR124.DR124Panel(logger) }
                .Form("Firmware upgrade", (panel, logger) => new DR124.frmFwUp(logger)),
        };
    }
}
