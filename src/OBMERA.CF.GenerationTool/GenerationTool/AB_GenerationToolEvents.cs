using System;

namespace OBMERA.CF.GenerationTool
{
    #region Event Handlers

    /// <summary>
    /// Generic event arguments designed to be used when the progress of the generation 
    /// changes. Allows the reporting of statistics of the current generation.
    /// </summary>
    public class AB_GenerationProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Message that is generated during a process step within
        /// a bigger process step.
        /// Example: Reading inst file or building Accelerator Config.
        /// </summary>
        public string ap_ProgressMessage { get; set; }

        /// <summary>
        /// Allows for the calculation of the progress of the current process without
        /// having to communicate extensive knowledge of a process back to the 
        /// parent process.
        /// </summary>
        public double ap_ProgessPercentage { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public AB_GenerationProgressChangedEventArgs(string message, double progressPercentage)
        {
            ap_ProgressMessage = message;
            ap_ProgessPercentage = progressPercentage;
        }
    }

    public class AB_GenerationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// General message about the completion.
        /// Gives number of errors or informs that the GenerationData could not
        /// be loaded at first.
        /// </summary>
        public string ap_GenerationMessage { get; set; }

        /// <summary>
        /// Total time spent on the generation in the entire system.
        /// </summary>
        public TimeSpan ap_GenerationTime { get; set; }

        public int ap_ProjectsGenerated { get; set; }

        public int ap_ProjectsInError { get; set; }

        public AB_GenerationCompletedEventArgs(string message, TimeSpan generationTime, int ProjectsGenerated, int ProjectsInError)
        {
            ap_GenerationMessage = message;
            ap_GenerationTime = generationTime;
            ap_ProjectsGenerated = ProjectsGenerated;
            ap_ProjectsInError = ProjectsInError;
        }
    }

    #endregion
}
