/*
 * Fills a dockable Revit panel with large DevExpress buttons that mirror ribbon commands.
 * AddButtons filters and orders the commands, turns each WPF icon into a System.Drawing image
 * through ConvertToDrawingImage, and appends the buttons to the flowLayoutPanel that
 * InitializeComponent creates in the constructor. Each button's click is forwarded to the command
 * handler of the matching Autodesk.Windows ribbon button.
 */
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace alleBex
{
    internal partial class ButtonPanelForm : RevitDockablePanelBase
    {
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel;

        public ButtonPanelForm()
        {
            InitializeComponent();
        }

        public void AddButtons(Dictionary<RibbonCommandBase, RibbonButton> buttons)
        {
            // Commands of the KnownTypeHandleTwo type are skipped. The ProviderTypeHandle type
            // ranks 1, OpaqueTypeHandleC ranks 2 and every other type ranks 3, with ties sorted by
            // InternalName; for example, two rank-3 commands "B" and "A" appear as A then B, after
            // any rank-1 or rank-2 buttons.
            foreach (var pair in buttons.Where(item => item.Key.GetType() != Type.GetTypeFromHandle(KnownTypeHandleTwo.GetTypeHandle())).OrderBy(item =>
            {
                if (item.Key.GetType() == Type.GetTypeFromHandle(ProviderTypeHandle.GetTypeHandle()))
                {
                    return 1;
                }

                if (item.Key.GetType() == Type.GetTypeFromHandle(OpaqueTypeHandleC.GetTypeHandle()))
                {
                    return 2;
                }

                return 3;
            }).ThenBy(item => item.Key.InternalName))
            {
                RibbonCommandBase command = pair.Key;
                RibbonButton ribbonButton = pair.Value;
                PushButton pushButton = ribbonButton as PushButton;

                // Non-PushButton entries and push buttons without an image fall back to
                // ImageHolder.Image.
                var button = new SimpleButton
                {
                    Width = 143,
                    Height = 101,
                    Text = command.InternalName,
                    ImageOptions = { Image = pushButton != null && pushButton.Image != null ? ConvertToDrawingImage(pushButton.Image) : ImageHolder.Image }
                };

                // The Windows button is resolved once per entry while the panel is built, and the
                // click lambda captures that instance.
                Autodesk.Windows.RibbonButton windowsButton = RibbonButtonHelper.GetWindowsButton(ribbonButton);
                button.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

                button.Click += (sender, e) =>
                {
                    ICommand commandHandler = windowsButton.CommandHandler;
                    // If the ribbon button has no handler, a click does nothing.
                    if (commandHandler == null)
                    {
                        return;
                    }

                    commandHandler.Execute(windowsButton);
                };

                flowLayoutPanel.Controls.Add(button);
            }
        }

        /// <summary>
        /// The WPF image is encoded as BMP into memory and reloaded through GDI+; the cast means
        /// only BitmapSource images are accepted, and others throw InvalidCastException.
        /// </summary>
        internal static System.Drawing.Image ConvertToDrawingImage(ImageSource imageSource)
        {
            MemoryStream stream = new MemoryStream();
            BmpBitmapEncoder encoder = new BmpBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create((BitmapSource)imageSource));
            encoder.Save(stream);
            // Rewinding is required because Save leaves the position at the end, so FromStream
            // would read nothing.
            stream.Position = 0;
            return System.Drawing.Image.FromStream(stream);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
