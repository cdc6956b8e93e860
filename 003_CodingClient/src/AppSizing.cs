/*
 * Keeps one shared set of UI font sizes and control dimensions that switch together among three
 * presets and announce each change through INotifyPropertyChanged. Callers reach the single
 * instance through AppSizingStore.Instance or AppSizing.Store. Assigning CurrentSize runs one of
 * the GoTo methods, which push new values through private setters. Font sizes are scaled from base
 * values by a ratio, while widths and heights come from fixed per-preset tables. Each setter
 * raises its event only when the value actually differs, so listeners hear only about the
 * properties that moved.
 */
namespace CodingClient {
    using System.ComponentModel;

    public class AppSizingStore : INotifyPropertyChanged {
        /// <summary>
        /// These multipliers apply to fonts only: Small scales each font base by 0.7 and Large by
        /// 1.33, so the 14 base becomes 9.8 or 18.62. No control dimension uses them.
        /// </summary>
        static double _SmallRatio = 0.7;
        static double _LargeRatio = 1.33;

        /// <summary>
        /// Backing field for the lazily created singleton; it stays null until Instance is first
        /// read.
        /// </summary>
        static AppSizingStore _AppSizingStore = null;

        #region Sizes
        /// <summary>
        /// Medium font sizes. GoToMediumSizes uses them unchanged and the other presets multiply
        /// them by a ratio.
        /// </summary>
        static double _FontSize09Base = 09;
        static double _FontSize10Base = 10;
        static double _FontSize11Base = 11;
        static double _FontSize12Base = 12;
        static double _FontSize13Base = 13;
        static double _FontSize14Base = 14;
        static double _FontSize16Base = 16;
        static double _FontSize18Base = 18;
        static double _FontSize32Base = 32;

        /// <summary>
        /// Control dimensions are listed explicitly per preset rather than scaled; button width,
        /// for example, goes 83, 110, 146. The exclusive combo width is 112 for both Small and
        /// Base, so moving between those two presets raises no event for it.
        /// </summary>
        static double _ExclusiveComboWidthSmall = 112;
        static double _ExclusiveComboWidthBase = 112;
        static double _ExclusiveComboWidthLarge = 137;

        static double _ExclusiveComboHeightSmall = 20;
        static double _ExclusiveComboHeightBase = 24;
        static double _ExclusiveComboHeightLarge = 28;

        static double _ComboHeightSmall = 25;
        static double _ComboHeightBase = 30;
        static double _ComboHeightLarge = 35;

        static double _ButtonHeightSmall = 25;
        static double _ButtonHeightBase = 30;
        static double _ButtonHeightLarge = 35;

        static double _ButtonWidthSmall = 83;
        static double _ButtonWidthBase = 110;
        static double _ButtonWidthLarge = 146;

        static double _WideButtonWidthSmall = 98;
        static double _WideButtonWidthBase = 130;
        static double _WideButtonWidthLarge = 172;

        static double _VeryWideButtonWidthSmall = 108;
        static double _VeryWideButtonWidthBase = 143;
        static double _VeryWideButtonWidthLarge = 189;

        static double _SquareButtonWidthSmall = 25;
        static double _SquareButtonWidthBase = 30;
        static double _SquareButtonWidthLarge = 35;

        static double _SquareButtonHeightSmall = 25;
        static double _SquareButtonHeightBase = 30;
        static double _SquareButtonHeightLarge = 35;
        #endregion

        /// <summary>
        /// The three presets; the CurrentSize setter maps Small, Medium and Large to
        /// GoToSmallSizes, GoToMediumSizes and GoToLargeSizes.
        /// </summary>
        public enum Sizes {
            Small,
            Medium,
            Large
        }

        /// <summary>
        /// Instance state starts at the Medium preset, matching the base values copied into every
        /// field below, so no GoTo call is needed before first use.
        /// </summary>
        private Sizes _CurrentSize = Sizes.Medium;
        private double _FontSize09 = _FontSize09Base;
        private double _FontSize10 = _FontSize10Base;
        private double _FontSize11 = _FontSize11Base;
        private double _FontSize12 = _FontSize12Base;
        private double _FontSize13 = _FontSize13Base;
        private double _FontSize14 = _FontSize14Base;
        private double _FontSize16 = _FontSize16Base;
        private double _FontSize18 = _FontSize18Base;
        private double _FontSize32 = _FontSize32Base;
        private double _ExclusiveComboWidth = _ExclusiveComboWidthBase;
        private double _ExclusiveComboHeight = _ExclusiveComboHeightBase;
        private double _ComboHeight = _ComboHeightBase;
        private double _ButtonHeight = _ButtonHeightBase;
        private double _ButtonWidth = _ButtonWidthBase;
        private double _WideButtonWidth = _WideButtonWidthBase;
        private double _VeryWideButtonWidth = _VeryWideButtonWidthBase;
        private double _SquareButtonWidth = _SquareButtonWidthBase;
        private double _SquareButtonHeight = _SquareButtonHeightBase;

        /// <summary>
        /// Private so that Instance is the only way to obtain an object.
        /// </summary>
        private AppSizingStore() { }

        /// <summary>
        /// Creates the store on first read and returns that same object on every later read.
        /// </summary>
        public static AppSizingStore Instance {
            get {
                if (_AppSizingStore == null) {
                    _AppSizingStore = new AppSizingStore();
                }

                return _AppSizingStore;
            }
        }

        public Sizes CurrentSize {
            get { return this._CurrentSize; }
            set
            {
                // Reassigning the current preset does nothing: no event and no size recalculation.
                if (value != this._CurrentSize)
                {
                    this._CurrentSize = value;

                    // CurrentSize is announced before the individual sizes change, so a handler
                    // reacting to it still reads the previous preset's values.
                    NotifyPropertyChanged("CurrentSize");
                    switch (CurrentSize) {
                        case Sizes.Small:
                            GoToSmallSizes();
                            break;
                        case Sizes.Medium:
                            GoToMediumSizes();
                            break;
                        case Sizes.Large:
                            GoToLargeSizes();
                            break;
                        // An enum value outside the three presets is stored and announced but
                        // leaves every size as it was.
                        default:
                            break;
                    }
                }
            }
        }

        #region Sizes
        /// <summary>
        /// Each size property has a public getter and a private setter, so values change only
        /// through the GoTo methods. The setter compares against the stored value and notifies
        /// under the property's own name only when they differ.
        /// </summary>
        public double FontSize09 {
            get { return _FontSize09; }
            private set { if (value != this._FontSize09) { this._FontSize09 = value; NotifyPropertyChanged("FontSize09"); } }
        }
        public double FontSize10 {
            get { return _FontSize10; }
            private set { if (value != this._FontSize10) { this._FontSize10 = value; NotifyPropertyChanged("FontSize10"); } }
        }

        public double FontSize11 {
            get { return _FontSize11; }
            private set { if (value != this._FontSize11) { this._FontSize11 = value; NotifyPropertyChanged("FontSize11"); } }
        }

        public double FontSize12 {
            get { return _FontSize12; }
            private set { if (value != this._FontSize12) { this._FontSize12 = value; NotifyPropertyChanged("FontSize12"); } }
        }

        public double FontSize13 {
            get { return _FontSize13; }
            private set { if (value != this._FontSize13) { this._FontSize13 = value; NotifyPropertyChanged("FontSize13"); } }
        }

        public double FontSize14 {
            get { return _FontSize14; }
            private set { if (value != this._FontSize14) { this._FontSize14 = value; NotifyPropertyChanged("FontSize14"); } }
        }

        public double FontSize16 {
            get { return _FontSize16; }
            private set { if (value != this._FontSize16) { this._FontSize16 = value; NotifyPropertyChanged("FontSize16"); } }
        }

        public double FontSize18 {
            get { return _FontSize18; }
            private set { if (value != this._FontSize18) { this._FontSize18 = value; NotifyPropertyChanged("FontSize18"); } }
        }

        public double FontSize32 {
            get { return _FontSize32; }
            private set { if (value != this._FontSize32) { this._FontSize32 = value; NotifyPropertyChanged("FontSize32"); } }
        }

        public double ExclusiveComboWidth {
            get { return _ExclusiveComboWidth; }
            private set { if (value != this._ExclusiveComboWidth) { this._ExclusiveComboWidth = value; NotifyPropertyChanged("ExclusiveComboWidth"); } }
        }

        public double ExclusiveComboHeight {
            get { return _ExclusiveComboHeight; }
            private set { if (value != this._ExclusiveComboHeight) { this._ExclusiveComboHeight = value; NotifyPropertyChanged("ExclusiveComboHeight"); } }
        }

        public double ComboHeight {
            get { return _ComboHeight; }
            private set { if (value != this._ComboHeight) { this._ComboHeight = value; NotifyPropertyChanged("ComboHeight"); } }
        }

        public double ButtonHeight {
            get { return _ButtonHeight; }
            private set { if (value != this._ButtonHeight) { this._ButtonHeight = value; NotifyPropertyChanged("ButtonHeight"); } }
        }

        public double ButtonWidth {
            get { return _ButtonWidth; }
            private set { if (value != this._ButtonWidth) { this._ButtonWidth = value; NotifyPropertyChanged("ButtonWidth"); } }
        }

        public double WideButtonWidth {
            get { return _WideButtonWidth; }
            private set { if (value != this._WideButtonWidth) { this._WideButtonWidth = value; NotifyPropertyChanged("WideButtonWidth"); } }
        }

        public double VeryWideButtonWidth {
            get { return _VeryWideButtonWidth; }
            private set { if (value != this._VeryWideButtonWidth) { this._VeryWideButtonWidth = value; NotifyPropertyChanged("VeryWideButtonWidth"); } }
        }

        public double SquareButtonWidth {
            get { return _SquareButtonWidth; }
            private set { if (value != this._SquareButtonWidth) { this._SquareButtonWidth = value; NotifyPropertyChanged("SquareButtonWidth"); } }
        }

        public double SquareButtonHeight {
            get { return _SquareButtonHeight; }
            private set { if (value != this._SquareButtonHeight) { this._SquareButtonHeight = value; NotifyPropertyChanged("SquareButtonHeight"); } }
        }
        #endregion

        /// <summary>
        /// Scales fonts by the small ratio (32 × 0.7 = 22.4) and takes each control dimension from
        /// its Small table entry. Calling it directly changes the sizes without updating
        /// CurrentSize.
        /// </summary>
        public void GoToSmallSizes() {
            FontSize09 = (_FontSize09Base * _SmallRatio);
            FontSize10 = (_FontSize10Base * _SmallRatio);
            FontSize11 = (_FontSize11Base * _SmallRatio);
            FontSize12 = (_FontSize12Base * _SmallRatio);
            FontSize13 = (_FontSize13Base * _SmallRatio);
            FontSize14 = (_FontSize14Base * _SmallRatio);
            FontSize16 = (_FontSize16Base * _SmallRatio);
            FontSize18 = (_FontSize18Base * _SmallRatio);
            FontSize32 = (_FontSize32Base * _SmallRatio);
            ExclusiveComboWidth = (_ExclusiveComboWidthSmall);
            ExclusiveComboHeight = _ExclusiveComboHeightSmall;
            ButtonHeight = _ButtonHeightSmall;
            ButtonWidth = _ButtonWidthSmall;
            WideButtonWidth = _WideButtonWidthSmall;
            VeryWideButtonWidth = _VeryWideButtonWidthSmall;
            SquareButtonWidth = _SquareButtonWidthSmall;
            SquareButtonHeight = _SquareButtonHeightSmall;
            ComboHeight = _ComboHeightSmall;
        }

        /// <summary>
        /// Restores every property to its base value; as with the other presets, only properties
        /// whose value differs raise an event.
        /// </summary>
        public void GoToMediumSizes() {
            FontSize09 = _FontSize09Base;
            FontSize10 = _FontSize10Base;
            FontSize11 = _FontSize11Base;
            FontSize12 = _FontSize12Base;
            FontSize13 = _FontSize13Base;
            FontSize14 = _FontSize14Base;
            FontSize16 = _FontSize16Base;
            FontSize18 = _FontSize18Base;
            FontSize32 = _FontSize32Base;
            ExclusiveComboWidth = _ExclusiveComboWidthBase;
            ExclusiveComboHeight = _ExclusiveComboHeightBase;
            ButtonHeight = _ButtonHeightBase;
            ButtonWidth = _ButtonWidthBase;
            WideButtonWidth = _WideButtonWidthBase;
            VeryWideButtonWidth = _VeryWideButtonWidthBase;
            SquareButtonWidth = _SquareButtonWidthBase;
            SquareButtonHeight = _SquareButtonHeightBase;
            ComboHeight = _ComboHeightBase;
        }

        /// <summary>
        /// Scales fonts by the large ratio (9 × 1.33 = 11.97) and takes each control dimension from
        /// the Large table.
        /// </summary>
        public void GoToLargeSizes() {
            FontSize09 = (_FontSize09Base * _LargeRatio);
            FontSize10 = (_FontSize10Base * _LargeRatio);
            FontSize11 = (_FontSize11Base * _LargeRatio);
            FontSize12 = (_FontSize12Base * _LargeRatio);
            FontSize13 = (_FontSize13Base * _LargeRatio);
            FontSize14 = (_FontSize14Base * _LargeRatio);
            FontSize16 = (_FontSize16Base * _LargeRatio);
            FontSize18 = (_FontSize18Base * _LargeRatio);
            FontSize32 = (_FontSize32Base * _LargeRatio);
            ExclusiveComboWidth = _ExclusiveComboWidthLarge;
            ExclusiveComboHeight = _ExclusiveComboHeightLarge;
            ButtonHeight = _ButtonHeightLarge;
            ButtonWidth = _ButtonWidthLarge;
            WideButtonWidth = _WideButtonWidthLarge;
            VeryWideButtonWidth = _VeryWideButtonWidthLarge;
            SquareButtonWidth = _SquareButtonWidthLarge;
            SquareButtonHeight = _SquareButtonHeightLarge;
            ComboHeight = _ComboHeightLarge;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name when at least one handler is attached; with
        /// none it does nothing.
        /// </summary>
        public virtual void NotifyPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                var e = new PropertyChangedEventArgs(propertyName);
                this.PropertyChanged(this, e);
            }
        }
    }

    /// <summary>
    /// Static shortcut that forwards to AppSizingStore.Instance, so both paths yield the same
    /// object.
    /// </summary>
    public class AppSizing {
        public static AppSizingStore Store {
            get { return AppSizingStore.Instance; }
        }
    }
}
