using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace OBMERA.CF.Generator.Core
{
    #region Generation Steps

    public class AB_GenerationSteps
    {
        public ObservableCollection<AB_GenerationStepsEntity> GenerationStepsCollection = new ObservableCollection<AB_GenerationStepsEntity>();
    }

    #endregion

    #region Generation Steps Entity

    /// <summary>
    /// One step of a generation as the steps grid shows it. A step enrolled with a progress goal is a
    /// PROJECT step that creates that many Visual Studio projects.
    /// </summary>
    public class AB_GenerationStepsEntity : INotifyPropertyChanged
    {
        public AB_GenerationStepsEntity(string generationType, string stepLabel, int progressGoal = 0)
            : this(generationType, stepLabel, "", "", "PROJECT")
        {
            NumberofVSProjects = progressGoal;
        }

        public AB_GenerationStepsEntity(string generationType, string stepDescription, string solutionName, string objectName, string stepType)
        {
            GenerationType = generationType;
            StepDescription = stepDescription;
            SolutionName = solutionName;
            ObjectName = objectName;
            StepType = stepType;
        }

        private bool _IsProcessing;
        private bool _IsComplete;
        private bool _IsError;
        private string _ErrorDetails;

        public event PropertyChangedEventHandler PropertyChanged;

        public string GenerationType { get; set; }
        public string StepDescription { get; set; }
        public string SolutionName { get; set; }
        public string ObjectName { get; set; }
        public string StepType { get; set; }
        public int NumberofVSProjects { get; set; }

        public bool IsProcessing
        {
            get { return _IsProcessing; }
            set { _IsProcessing = value; _FirePropertyChanged("IsProcessing"); }
        }

        public bool IsComplete
        {
            get { return _IsComplete; }
            set { _IsComplete = value; _FirePropertyChanged("IsComplete"); }
        }

        public bool IsError
        {
            get { return _IsError; }
            set { _IsError = value; _FirePropertyChanged("IsError"); }
        }

        public string ErrorDetails
        {
            get { return _ErrorDetails; }
            set { _ErrorDetails = value; _FirePropertyChanged("ErrorDetails"); }
        }

        private void _FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    #endregion

    #region Generation Step Progress Info

    /// <summary>
    /// Passed as the user state of a progress report; a step is in error when its description holds text.
    /// </summary>
    public class AB_GenerationStepProgressInfo
    {
        public string ap_ErrorDescription { get; set; }

        public bool ap_InError
        {
            get { return !String.IsNullOrWhiteSpace(ap_ErrorDescription); }
        }

        public void am_Reset()
        {
            ap_ErrorDescription = null;
        }
    }

    #endregion
}
