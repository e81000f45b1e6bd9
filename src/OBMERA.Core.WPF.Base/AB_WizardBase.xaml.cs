using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using OBMERA.Core.WPF.Base.WizardBase;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This is a model used to operate a wizard type instantiation. This model assumes that a wizard can be instantiated multiple times.
    /// This takes in as input a <see cref="Type"/>. This type is further cast to <see cref="AB_WizardBase"/>
    /// </summary>
    public class AB_WizardModel
    {
        #region fields

        // Dictionary of available wizard types for the current instance.
        private Dictionary<string, AB_WizardEntity> _Wizards = new Dictionary<string, AB_WizardEntity>();
        #endregion fields

        #region methods

        /// <summary>
        /// Method-Enroll Wizard
        /// <para>This method is used to enroll a wizard in the enrollment list for the current instance of the model.</para>
        /// </summary>
        public void am_EnrollWizard(AB_WizardEntity WizardEntity)
        {
            if (!_Wizards.ContainsKey(WizardEntity.ap_WizardID))
            {
                _Wizards.Add(WizardEntity.ap_WizardID, WizardEntity);
            }
        }

        /// <summary>
        /// Method-Show Wizard
        /// </summary>
        /// <param name="WizardIDToShow">The WizardIDToShow denotes the ap_WizardID in the <see cref="AB_WizardEntity"/></param>
        public void am_ShowWizard(string WizardIDToShow)
        {
            if (_Wizards.TryGetValue(WizardIDToShow, out AB_WizardEntity WizardEntity))
            {
                AB_WizardBase Wizard = Activator.CreateInstance(WizardEntity.ap_WizardType) as AB_WizardBase;
                // need to update the UI before client can manipulate anything
                AB_SystemController.am_UpdateUiImmediately();
                if (Wizard != null) Wizard.am_ShowWizard();
            }
            else
            {
                throw new Exception("Could not find wizard with key: " + WizardIDToShow);
            }
        }
        #endregion methods
    }
}
