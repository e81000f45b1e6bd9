/*
 * Models one build result for display and logging, plus WPF converters that turn its status into
 * an icon and a brush. OperationResult raises PropertyChanged for the setters that matter. Setting
 * Success drives Status, which in turn drives the computed IsVisible, so a bound list can hide
 * completed entries when HideSuccessfullyBuilt is on. The converters map a ResultStatus to the
 * pack URI of an icon and to a colour, and both work one way only.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Windows.Media;
using System.IO;

namespace OBMERA.CF.BuildTool
{
    public class OperationResult : INotifyPropertyChanged
    {
        //Notify on a property change
        public event PropertyChangedEventHandler PropertyChanged;

 

        #region File name
        private string fileName;

        public string Padding { get; set; }

        /// <summary>
        /// File name without its directory, used in the report; e.g. C:\src\App\App.csproj gives
        /// App.csproj, and a null FileName gives null.
        /// </summary>
        public string FileNameforReport
        {
            get 
            {
                return Path.GetFileName(fileName);
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                // Notifies only on a real change, and also raises FileNameforReport because that
                // value is derived from the same field.
                if (fileName != value)
                {
                    fileName = value;

                    OnPropertychanged("FileName");
                    OnPropertychanged("FileNameforReport");
                }
            }
        }
        #endregion

        #region HideSuccessfullyBuilt
        private bool hideSuccessfullyBuilt;

        public bool HideSuccessfullyBuilt
        {
            get { return hideSuccessfullyBuilt; }
            set
            {
                // No equality check: every assignment raises IsVisible, whose value depends on
                // this flag.
                hideSuccessfullyBuilt = value;

                OnPropertychanged("IsVisible");
            }
        } 
        #endregion

        #region IsVisible
        public bool IsVisible
        {
            get
            {
                // False only when hiding is on and the status is Completed; results with errors,
                // incomplete results and in-progress results stay visible.
                return (HideSuccessfullyBuilt && (this.Status == ResultStatus.Completed)) ? false : true;
            }
        } 
        #endregion
        
        #region Status
        ResultStatus status;
        public ResultStatus Status
        {
            get 
            {
                return status;
            }
            set 
            {
                this.status = value;

                OnPropertychanged("Status");
                OnPropertychanged("IsVisible");
            }
        } 
        #endregion

        #region Success
        Nullable<bool> success;


        public Nullable<bool> Success
        {
            get
            {
                return success;
            }
            set
            {
                // Compares the nullable values, so going from null to null counts as no change and
                // raises nothing.
                if (success != value)
                {
                    success = value;

                    OnPropertychanged("Success");
                    OnPropertychanged("FileName");

                    // Translates the tri-state outcome into Status: null means Incomplete, true
                    // Completed, false CompletedWithErrors; the Status setter also raises
                    // IsVisible.
                    if (this.success == null)
                    {
                        this.Status = ResultStatus.Incomplete;

                        OnPropertychanged("Status");
                    }
                    else if (this.success == true)
                    {
                        this.Status = ResultStatus.Completed;

                        OnPropertychanged("Status");
                    }
                    else
                    {
                        this.Status = ResultStatus.CompletedWithErrors;
                        OnPropertychanged("Status");
                    }

                }
            }
        } 
        #endregion

        #region InProgress
        bool inProgress;

        public bool InProgress
        {
            get { return inProgress; }
            // Unlike the other state properties, this raises no change notification, so bindings
            // to it are not refreshed.
            set { inProgress = value; }
        }
        #endregion

        #region Error
        /// <summary>
        /// Text that LogManager writes under the file name for results that completed with errors.
        /// </summary>
        public string Error { get; set; } 
        #endregion

        #region Helper method to notify on change of properties
        /// <summary>
        /// Does nothing while no handler is subscribed.
        /// </summary>
        protected void OnPropertychanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

            }
        } 
        #endregion
    }

    /// <summary>
    /// Returns the icon's pack URI as a string; any status other than the three named ones, such as
    /// InProgress, falls through to the hourglass icon.
    /// </summary>
    [ValueConversion(typeof(ResultStatus), typeof(ImageSource))]
    public class ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            var realVal = (ResultStatus)value;

            // Pack URI prefix for resources compiled into the OBMERA.CF.BuildTool assembly; each
            // icon path is appended to it.
            var baseString = @"pack://application:,,,/OBMERA.CF.BuildTool;component";


            if (realVal == ResultStatus.Incomplete)
            {
                return baseString + @"/Incomplete.ico";
            }
            else if (realVal == ResultStatus.Completed)
            {
                return baseString + @"/Success.ico";
            }
            else if (realVal == ResultStatus.CompletedWithErrors)
            {
                return baseString + @"/Failure.ico";
            }
            else
            {
                return baseString + @"/hourglass.ico";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; a binding that tries to convert back through this converter throws.
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(Nullable<ResultStatus>), typeof(Brush))]
    public class BackgroundBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects a boxed ResultStatus; this unboxing cast throws for null or for a value of
            // any other type.
            var realVal = (ResultStatus)value;

            // Incomplete is gray, Completed and InProgress black, and anything else, such as
            // CompletedWithErrors, red.
            if (realVal == ResultStatus.Incomplete)
            {
                return Brushes.Gray;
            }
            else if (realVal == ResultStatus.Completed || realVal == ResultStatus.InProgress)
            {
                return Brushes.Black;
            }
            else
            {
                return Brushes.Red;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Named collection type for results; LogManager takes one of these when writing failures.
    /// </summary>
    public class OperationResults : ObservableCollection<OperationResult> { }
}
