/*
 * Holds a fixed table from product name to a Product entry. Each entry has a factory for that
 * product's panel and an ordered list of captioned factories for extra dialogs. MainForm looks a
 * name up here and calls CreatePanel with its logger. It turns each Forms entry into a job button
 * that builds the dialog from the current panel and logger and shows it modally.
 */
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
    public class Product
    {
        public Func<ISimpleLogger, BaseContent> CreatePanel;
        /// <summary>
        /// A list of pairs rather than a dictionary, which keeps registration order for the buttons
        /// and allows the same caption on different products.
        /// </summary>
        public List<KeyValuePair<string, Func<BaseContent, ISimpleLogger, Form>>> Forms = new List<KeyValuePair<string, Func<BaseContent, ISimpleLogger, Form>>>();

        public Product Form(string caption, Func<BaseContent, ISimpleLogger, Form> create)
        {
            Forms.Add(new KeyValuePair<string, Func<BaseContent, ISimpleLogger, Form>>(caption, create));
            // Returning this lets the initializer chain several Form calls onto one new Product.
            return this;
        }
    }

    public static class Products
    {
        /// <summary>
        /// Keys must match the names in devices.json exactly, because MainForm looks them up by the
        /// shown name. The initializer uses the indexer, so a repeated key would replace the
        /// earlier entry rather than throw.
        /// </summary>
        public static readonly Dictionary<string, Product> All = new Dictionary<string, Product>
        {
            ["DR124"] = new Product { CreatePanel = logger => new DR124.DR124Panel(logger) }
                .Form("Firmware upgrade", (panel, logger) => new DR124.frmFwUp(logger)),
            ["L101-L-P-H10"] = new Product { CreatePanel = logger => new App.Bootstrap.L101_L_P_H10Panel(logger) },
            ["DR206-H"] = new Product { CreatePanel = logger => new DR206_H.DR206Panel(logger) }
                .Form("Firmware upgrade", (panel, logger) => new DR206_H.frmFwUp(logger)),
            ["LG206-L-C-H10"] = new Product { CreatePanel = logger => new Placeholder.LG206V2Panel(logger) },
            ["LG206-L-P-H10"] = new Product { CreatePanel = logger => new LG206V2.LG206_L_P_H10Panel(logger) },
            ["LG206-L-H20"] = new Product { CreatePanel = logger => new LG206_L_H20.FENRINIX_LG206_LPanel(logger) },
            ["L101-L-C-H10"] = new Product { CreatePanel = logger => new Demo.L101_L_C_H10Panel(logger) },
            ["L101-L-H20"] = new Product { CreatePanel = logger => new L101_L_H20.WH_L101_LPanel(logger) },
            ["LG207"] = new Product { CreatePanel = logger => new LG207.LG207Panel(logger) },
            ["LG207-H"] = new Product { CreatePanel = logger => new LG207_H.LG207Panel(logger) },
            ["LG210-H"] = new Product { CreatePanel = logger => new LG210_H.LG210PanelNew(logger, new ContentCore.Network.UdpSocketDeviceManager(), Microsoft.Extensions.Logging.Abstractions.NullLogger<LG210_H.LG210PanelNew>.Instance) }
                .Form("Firmware upgrade", (panel, logger) => new LG210_H.FwUpForm(logger, new ContentCore.Network.UdpSocketDeviceManager()))
                .Form("Certificate upload", (panel, logger) => new LG210_H.frmCerUp(logger, new ContentCore.Network.UdpSocketDeviceManager(),
                    LG210_H.LG210PanelNew.NetMode == 0 ? LG210_H.LG210PanelNew.SSLA : LG210_H.LG210PanelNew.NetMode == 1 ? LG210_H.LG210PanelNew.SSLMQTT : 0))
                .Form("Log download", (panel, logger) => new LG210_H.frmLogDownLoad(logger, new ContentCore.Network.UdpSocketDeviceManager()))
                .Form("Calculator", (panel, logger) =>
                {
                    var form = new LG210_H.frmAuxiliary(logger);
                    // The panel is cast to LG210PanelNew because this form is only registered for
                    // LG210-H, whose panel is that type; only the report and offline values are
                    // copied, and the collection argument is ignored.
                    form.FillEvent += (report, offline, collection) => { ((LG210_H.LG210PanelNew)panel).ReportValue = report; ((LG210_H.LG210PanelNew)panel).OfflineCheckValue = offline; };
                    return form;
                }),
        };
    }
}
