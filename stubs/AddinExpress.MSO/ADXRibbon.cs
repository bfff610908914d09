// Stand-in for the ribbon controls of Add-in Express (AddinExpress.MSO): a tab holds groups, a group
// holds buttons and dialog-box launchers, and each control raises its event when the ribbon invokes it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public enum ADXRibbons { msrExcelWorkbook }

    public enum ADXRibbonXControlSize { RibbonXControlSizeRegular, RibbonXControlSizeLarge }

    /// <summary>The control that the ribbon passes to a callback.</summary>
    public interface IRibbonControl
    {
        /// <summary>
        /// Only Id here; the Office ribbon's IRibbonControl also gives Context and Tag.
        /// </summary>
        string Id { get; }
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public class ADXRibbonControl : Component
    {
        public ADXRibbonControl(IContainer container)
        {
            container.Add(this);
        }

        public string Id { get; set; }

        public ADXRibbons Ribbons { get; set; }

        internal virtual void RaiseAction(IRibbonControl control)
        {
        }
    }

    public class ADXRibbonTab : ADXRibbonControl
    {
        public ADXRibbonTab(IContainer container) : base(container) { }

        public string Caption { get; set; }

        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();
    }

    public class ADXRibbonGroup : ADXRibbonControl
    {
        public ADXRibbonGroup(IContainer container) : base(container) { }

        public string Caption { get; set; }

        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();

        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }

        public string Caption { get; set; }

        public int Image { get; set; }

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }

        public ADXRibbonXControlSize Size { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;

        internal override void RaiseAction(IRibbonControl control)
        {
            // Pressed is always false in this stub; in Add-in Express a toggle button's click
            // passes whether it is now pressed.
            OnClick?.Invoke(this, control, false);
        }
    }

    public class ADXRibbonDialogBoxLauncher : ADXRibbonControl
    {
        public ADXRibbonDialogBoxLauncher(IContainer container) : base(container) { }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public event ADXRibbonOnAction_EventHandler OnAction;

        internal override void RaiseAction(IRibbonControl control)
        {
            OnAction?.Invoke(this, control, false);
        }
    }
}
