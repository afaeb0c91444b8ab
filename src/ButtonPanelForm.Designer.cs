using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal partial class ButtonPanelForm
    {
        private PanelControl panelControl;

        private void InitializeComponent()
        {
            flowLayoutPanel = new FlowLayoutPanel();
            panelControl = new PanelControl();

            ((ISupportInitialize)(panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();

            // flowLayoutPanel
            flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel.AutoScroll = true;
            flowLayoutPanel.Location = new System.Drawing.Point(2, 2);
            flowLayoutPanel.Name = ParameterIds.GetString(68215);
            flowLayoutPanel.Size = new System.Drawing.Size(1095, 633);
            flowLayoutPanel.TabIndex = 0;

            // panelControl
            panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelControl.Controls.Add(flowLayoutPanel);
            panelControl.Location = new System.Drawing.Point(0, 0);
            panelControl.Name = ParameterIds.GetString(68262);
            panelControl.Size = new System.Drawing.Size(1097, 637);
            panelControl.TabIndex = 1;

            // ButtonPanelForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(panelControl);
            this.Name = ParameterIds.GetString(68281);
            this.Size = new System.Drawing.Size(1099, 644);

            ((ISupportInitialize)(panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
