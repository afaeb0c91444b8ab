/*
 * Shared helpers: double and int extension methods for tolerant comparison, range checks, clamping
 * and rounding, a wrapper that exposes a raw window handle as IWin32Window, and a base class that
 * raises PropertyChanged only when a setter really changes a value. The int overloads widen to
 * double, call the double version and cast back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace alleBex {
    static class NumericExtensions { 
        /// <summary>
        /// Default tolerance used by IsAlmostEqualTo when no tolerance is passed. It is settable, so
        /// changing it affects every later call.
        /// </summary>
        public static double IsAlmostEqualToTolerance { get; set; } = 0.0000012;

        public static bool IsAlmostEqualTo(this double val, double compare, double? tolerance = null) {
            var difference = Math.Abs(val - compare);
            // The comparison is strict, so a difference exactly equal to the tolerance counts as
            // not equal.
            return difference < (tolerance ?? NumericExtensions.IsAlmostEqualToTolerance);
        }

        public static bool IsBetween(this double target, double min, double max) {
            return target >= min && target <= max;
        }

        public static bool IsBetween(this int target, int min, int max) {
            return ((double) target).IsBetween(min, max);
        }

        public static double RoundTo(this double val, double min, double max) {
            // Min may exceed max by up to 1 without throwing; max then wins. For example, val 5,
            // min 3, max 2.5 gives Min(Max(3, 5), 2.5) = 2.5.
            if (min > max + 1) { throw new Exception("Min must be less than max"); }
            return Math.Min(Math.Max(min, val), max);
        }

        public static int RoundTo(this int val, int min, int max) { return (int)((double)val).RoundTo(min,max); }

        /// <summary>
        /// False when val is within the shared IsAlmostEqualToTolerance of zero.
        /// </summary>
        public static bool IsNotZero(this double val) { return !val.IsAlmostEqualTo(0); }

        /// <summary>
        /// Math.Round defaults to banker's rounding, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static int RoundToInt(this double val) { return (int)Math.Round(val); }

        /// <summary>
        /// The absolute value rounded to the given number of decimals.
        /// </summary>
        public static double abs(this double val, int digits) { return Math.Round(Math.Abs(val), digits); }

        public static double Round(this double val) { return Math.Round(val); }
    
        /// <summary>
        /// Snaps target to the nearest multiple of snapTo. For example, 7 and 3 give 3 *
        /// Round(2.33) = 6. A snappingFactor other than -1 first makes both values absolute and
        /// rounds them to that many decimals, so the result is not negative.
        /// </summary>
        public static double CopySign(this double target, double snapTo, int snappingFactor = -1) {
            var snapper = snappingFactor == -1 ? snapTo : snapTo.abs(snappingFactor);
            var targeter = snappingFactor == -1 ? target : target.abs(snappingFactor);
            return snapper * (targeter / snapper).Round();
        }
    }
   
    /// <summary>
    /// Lets a raw native handle be passed to WinForms APIs that take an IWin32Window.
    /// </summary>
    class WindowHandleWrapper : IWin32Window { 
        private readonly IntPtr _handle;
        public WindowHandleWrapper(IntPtr handle) { this._handle = handle; }
        public IntPtr Handle { get { return this._handle; } }
    }

    /// <summary>
    /// A class that implements INotifyPropertyChanged and allows
    /// descendants to raise that event using the OnPropertyChanged function.
    /// </summary>
    class ObservableModel : INotifyPropertyChanged {
        /// <summary>
        /// When the value equals the current one, it returns false and raises no event. Otherwise
        /// it stores the value before raising the event, so handlers read the new value.
        /// CallerMemberName supplies the calling property's name.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName]string propertyName = null) {
            if (EqualityComparer<T>.Default.Equals(backingStore, value)) {
                return false;
            }

            backingStore = value;

            OnPropertyChanged(propertyName);
            return true;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            // Copying to a local keeps a handler that unsubscribes between the null check and the
            // call from causing a null dereference.
            var handler = PropertyChanged;

            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Marker with no members, allowed once per property and inherited by overrides.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    sealed class TrackedPropertyAttribute : Attribute { }
}
