/*
 * Describes one wizard step: its id, name, description, image, parent and child links, the part
 * type it shows, and its state in the navigator. The constructors chain down to the four-argument
 * one, which sets the text fields; the longer overloads then add the parent id or the navigator
 * flag. Only ap_StepStatusImage, ap_IsSelected and ap_NavigatorRightContent raise PropertyChanged,
 * and only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public class AB_WizardStep : INotifyPropertyChanged
    {
        private string _StepStatusImage;
        public string ap_StepStatusImage
        {
            get { return _StepStatusImage; }
            set
            {
                if (_StepStatusImage != value)
                {
                    _StepStatusImage = value;
                    _SignalPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Steps appear in the navigator unless a constructor passes false.
        /// </summary>
        private bool _ShowInNavigator = true;
        public bool ap_ShowInNavigator
        {
            get { return _ShowInNavigator; }
            // No change notification, so a view does not see later changes to this flag.
            set { _ShowInNavigator = value; }
        }

        public string ap_StepID { get; set; }
        public string ap_StepName { get; set; }
        public string ap_StepDescription { get; set; }
        public string ap_ParentStepID { get; set; }

        public string ap_ImageName { get; set; }

        public Type ap_WizardPartType { get; set; }

        /// <summary>
        /// No constructor sets this or ap_ChildSteps; ap_ChildSteps stays null until it is
        /// assigned.
        /// </summary>
        public AB_WizardStep ap_ParentWizardStep { get; set; }

        public IList<AB_WizardStep> ap_ChildSteps { get; set; }

        public AB_WizardStep() { }

        /// <summary>
        /// Runs the five-argument chain first (text fields, then parent id) and applies the
        /// navigator flag last.
        /// </summary>
        public AB_WizardStep(string StepID, string StepName, string StepDescription, string ImageName, string ParentStepID, bool ShowInNavigator)
            : this(StepID, StepName, StepDescription, ImageName, ParentStepID)
        {
            ap_ShowInNavigator = ShowInNavigator;
        }

        public AB_WizardStep(string StepID, string StepName, string StepDescription, string ImageName, string ParentStepID)
            : this(StepID, StepName, StepDescription, ImageName)
        {
            ap_ParentStepID = ParentStepID;
        }

        public AB_WizardStep(string StepID, string StepName, string StepDescription, string ImageName, bool ShowInNavigator)
            : this(StepID, StepName, StepDescription, ImageName)
        {
            ap_ShowInNavigator = ShowInNavigator;
        }


        public AB_WizardStep(string StepID, string StepName, string StepDescription, string ImageName)
        {
            ap_StepID = StepID;
            ap_StepName = StepName;
            ap_StepDescription = StepDescription;
            ap_ImageName = ImageName;
        }

        private bool _IsSelected;
        public bool ap_IsSelected
        {
            get { return _IsSelected; }
            set { if (_IsSelected != value) { _IsSelected = value; _SignalPropertyChanged(); } }
        }

        private object _NavigatorRightContent;
        public object ap_NavigatorRightContent
        {
            get { return _NavigatorRightContent; }
            // Compares by reference, so assigning an equal but distinct object still raises the
            // event.
            set { if (_NavigatorRightContent != value) { _NavigatorRightContent = value; _SignalPropertyChanged(); } }
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so the setters pass no argument.
        /// </summary>
        private void _SignalPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
