/*
 * Defines a ribbon command whose run calls EulaAcceptanceDialog.CheckEulaAcceptance(true), and a
 * static service that fetches notifications on a throttled schedule. The service keeps its state
 * in AppDomain data slots: registered indicator buttons, the next allowed check time, the newest
 * notification seen, and a settings tuple. CheckNotifications gets notifications from
 * LorbenixClient on a background task and picks pop-ups from those newer than the stored
 * watermark. It then queues UI work through PaneRegistrar to show the alerts and restyle every
 * registered button. A forced check skips the throttle, blocks until the task ends and surfaces
 * failures.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using static alleBex.Core.Revit.LorbenixApi.Responses;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Resources.Icons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;

namespace alleBex
{

    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    class EulaAcceptanceCommand : RibbonCommandBase
    {
        internal static string HelpLinkUrl { get; set; }

        protected override string ButtonText
        {
            get => Strings.Notifications;
        }

        protected override string Tooltip
        {
            get => string.Format(Strings.NotificationsTooltip, ResourceSource.ProductName);
        }

        public override string HelpTopic
        {
            get => Strings.NotificationsHelpTopic;
        }

        public override System.IO.Stream IconResource
        {
            // The icon resource name is built from the executing assembly's name and the integer
            // value of IconNumbers.Notifications, inserted after "Icon0".
            get => IconLoader.GetResourceStream(System.Reflection.Assembly.GetExecutingAssembly(), $"{System.Reflection.Assembly.GetExecutingAssembly().GetName().Name}.Resources.Icon0{(int)IconNumbers.Notifications}.ICO");
        }

        protected override Type CommandType
        {
            get => typeof(EulaAcceptanceCommand);
        }

        /// <summary>
        /// Always reports success, whatever the dialog check does.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            EulaAcceptanceDialog.CheckEulaAcceptance(true);
            return Result.Succeeded;
        }
    }

    static class NotificationService
    {
        private const string EULA = "9DC6EF7E-D863-BF7D-D2A0-BE31981E4082";
        internal const double CheckIntervalMinutes = 5;
        private const string NORMAL = "3B63947C-6025-84A6-4C46-E9C1E8E8B3B7";
        private const string INFORMATION = "7D31B795-3806-C391-2841-D6C197296380";
        private const string WARNING = "567156F6-4AE6-98E1-40AC-C1D494A90F83";

        /// <summary>
        /// Creates the list lazily and stores it in the AppDomain slot, so every later read returns
        /// the same instance and buttons added to it stay registered.
        /// </summary>
        internal static System.Collections.Generic.List<Autodesk.Revit.UI.PushButton> RegisteredButtons
        {
            get
            {
                System.Collections.Generic.List<Autodesk.Revit.UI.PushButton> buttons =
                    System.AppDomain.CurrentDomain.GetData($@"alleBex\Notifications\NotificationIndicators") as System.Collections.Generic.List<Autodesk.Revit.UI.PushButton>;
                if (buttons == null)
                {
                    buttons = new System.Collections.Generic.List<Autodesk.Revit.UI.PushButton>();
                    System.AppDomain.CurrentDomain.SetData($@"alleBex\Notifications\NotificationIndicators", buttons);
                }
                return buttons;
            }
        }

        /// <summary>
        /// Despite its name, this holds the earliest time the next check may run. When the slot is
        /// unset it falls back to five minutes in the past, so the first unforced call goes ahead.
        /// </summary>
        private static System.DateTime LastNotificationTime
        {
            get =>
            (System.DateTime?)
            System.AppDomain.CurrentDomain.GetData($@"alleBex\Notifications\NotificationsLastChecked") ??
            (System.DateTime.Now - System.TimeSpan.FromMinutes(CheckIntervalMinutes));
            set =>
                System.AppDomain.CurrentDomain.SetData($@"alleBex\Notifications\NotificationsLastChecked", value);
        }

        /// <summary>
        /// Watermark of the newest createdOn already processed; DateTime.MinValue when unset, so
        /// the first run treats every fetched notification as new.
        /// </summary>
        internal static System.DateTime LatestNotificationTime
        {
            get =>
                System.AppDomain.CurrentDomain.GetData($@"alleBex\Notifications\MostRecentNotification")
                    is System.DateTime dt
                        ? dt
                        : System.DateTime.MinValue;
            private set =>
                System.AppDomain.CurrentDomain.SetData($@"alleBex\Notifications\MostRecentNotification", value);
        }

        /// <summary>
        /// Item1 is read as the check interval in minutes, Item2 as include-normal-in-indicator,
        /// Item3 as display pop-ups and Item4 as include-normal-in-pop-ups. The default matches
        /// NotificationInfo's defaults.
        /// </summary>
        internal static System.ValueTuple<System.Double, System.Boolean, System.Boolean, System.Boolean, System.DateTime> NotificationSettings
        {
            get =>
                (System.ValueTuple<System.Double, System.Boolean, System.Boolean, System.Boolean, System.DateTime>?)
                System.AppDomain.CurrentDomain.GetData($@"alleBex\Notifications\NotificationsSettings") ??
                (System.ValueTuple<System.Double, System.Boolean, System.Boolean, System.Boolean, System.DateTime>)
                (CheckIntervalMinutes, false, true, false, System.DateTime.MinValue);
            set =>
                System.AppDomain.CurrentDomain.SetData($@"alleBex\Notifications\NotificationsSettings", value);
        }

        internal static void CheckNotifications(bool forceUpdate = false)
        {
            if (!forceUpdate)
            {
                // An unforced call made before the scheduled time does nothing.
                if (System.DateTime.Now < NotificationService.LastNotificationTime)
                {
                    return;
                }
            }
            // The next time is pushed forward before the task starts, so calls arriving while a
            // fetch is in flight are skipped. Max keeps the gap at least one minute: an interval
            // of 0.5 still schedules Now+1.
            NotificationService.LastNotificationTime = System.DateTime.Now.AddMinutes(System.Math.Max(NotificationService.NotificationSettings.Item1, 1));
            var check = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    Notification[] notifications = LorbenixClient.GetNotifications();
                    // Re-scheduled after a successful fetch, so the interval is measured from when
                    // the fetch finished.
                    NotificationService.LastNotificationTime = System.DateTime.Now.AddMinutes(System.Math.Max(NotificationService.NotificationSettings.Item1, 1));
                    List<Notification> popups = new List<Notification>();
                    // Ascending order makes the watermark set below end at the newest createdOn,
                    // and the strict > keeps an already-processed time from repeating.
                    foreach (Notification notification in notifications
                        .Where(n => n.createdOn > NotificationService.LatestNotificationTime).OrderBy(n => n.createdOn))
                    {
                        // Settings are re-read for each notification, so a change made during the
                        // loop applies to the remaining items.
                        var nSettings = NotificationService.NotificationSettings;
                        // 1. Determine if the popup should be displayed:
                        if (nSettings.Item3) // <-- If Display Popups is true, then we need to decide which popups to display.
                        {
                            // With the include-normal flag off, only notifications that pass
                            // IsHighPriority get pop-ups.
                            if (nSettings.Item4 || notification.IsHighPriority) // <-- if user wants notifications of every message type, then we must add it to the collection.
                            {
                                popups.Add(notification);
                            }
                        }
                        // The watermark advances for every new notification, including those not
                        // shown, so none is considered again on later checks.
                        NotificationService.LatestNotificationTime = notification.createdOn;
                    }
                    if (popups.Any())
                    {
                        // Alerts are deferred to the PaneRegistrar queue rather than shown from
                        // the background task.
                        PaneRegistrar.Instance.Enqueue("AddNotificationCommands", () =>
                        {
                            System.Reflection.Assembly iconAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                            // One bitmap is loaded and shared by all alerts in this batch.
                            System.Drawing.Bitmap icon = IconLoader.ToBitmap(IconLoader.GetResourceStream(iconAssembly, $"{iconAssembly.GetName().Name}.Resources.RibbonIcons.Notifications.PNG"));
                            popups.ForEach(popup =>
                            {
                                string caption = string.Format(Strings.NotificationAlertCaption, LorbenixClient.ProductName);
                                AlertForm.ShowAlert(caption, popup.subject, () =>
                                {
                                    string helpMessage = string.Empty;
                                    // Clicking an alert runs HelpCommand with no command data and
                                    // an empty element set.
                                    new HelpCommand().Execute(null, ref helpMessage, new Autodesk.Revit.DB.ElementSet());
                                }, icon, 10);
                            });
                        });
                    }
                    // Counts every fetched notification, not just new ones. With Item2 false only
                    // high-priority ones count. For example, three fetched with one high priority
                    // gives 1.
                    int indicatorCount = notifications.Count(n =>
                    {
                        if (!NotificationService.NotificationSettings.Item2)
                        {
                            return n.IsHighPriority;
                        }
                        return true;
                    });
                    PaneRegistrar.Instance.Enqueue("UpdateNotificationIndicators", () =>
                    {
                        System.Reflection.Assembly imageAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                        // Any nonzero count selects the NotificationsNew image; zero restores the
                        // plain one.
                        string name = indicatorCount != 0
                            ? $"{imageAssembly.GetName().Name}.Resources.RibbonIcons.NotificationsNew.PNG"
                            : $"{imageAssembly.GetName().Name}.Resources.RibbonIcons.Notifications.PNG";
                        BitmapFrame indicatorImage = BitmapFrame.Create(IconLoader.GetResourceStream(imageAssembly, name));

                        // When no buttons are registered, this update changes nothing.
                        foreach (PushButton button in NotificationService.RegisteredButtons)
                        {
                            button.Image = indicatorImage;
                            button.LargeImage = indicatorImage;
                            // The tooltip is formatted with the count computed above.
                            button.ToolTip = string.Format(Strings.NotificationIndicatorTooltip, indicatorCount);
                        }
                    });
                }
                catch (Exception caught)
                {
                    // After a failure, the retry comes sooner at a tenth of the interval: 5
                    // minutes gives 0.5. There is no one-minute floor here, so an interval of 0
                    // allows an immediate retry.
                    NotificationService.LastNotificationTime = System.DateTime.Now.AddMinutes(NotificationService.NotificationSettings.Item1 / 10);
                    CrashReporter.Current?.SetClientNotes("Notifications.Check");
                    string errorMessage = LorbenixClient.GetErrorMessage(caught);
                    // An unforced check discards the error after rescheduling.
                    if (forceUpdate)
                    {
                        // Thrown inside the task, so it reaches the caller only through the
                        // WaitAll below, wrapped in an AggregateException.
                        throw new Core.Revit.alleBexException($"{Strings.Notifications}: There was an error scheduling the check for notifications: {errorMessage}");
                    }
                }
            });
            // Only forced checks block; unforced ones return as soon as the task is started.
            if (forceUpdate) { System.Threading.Tasks.Task.WaitAll(check); }
        }
    }
}
