using System;

namespace BelneLia.Enterprise.CommonDialogs
{
    /// <summary>
    /// EventArgs object passing additional information from Stage Clicking 
    /// </summary>
    public class StageClickedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Whether to allow the change
        /// </summary>
        public bool AllowChange
        {
            // Defaults to true, so the change goes ahead unless a handler sets this to false.
            get
            {
                return allowChange;
            }
            set
            {
                allowChange = value;
            }
        }

        /// <summary>
        /// Stage on which mouse was clicked
        /// </summary>
        public string OldStage
        {
            get;
            // Only the constructor or a derived class can set the stages; handlers can read them
            // but can change only AllowChange.
            protected set;
        }

        /// <summary>
        /// Stage on which mouse was released
        /// </summary>
        public string NewStage
        {
            get;
            protected set;
        }

        /// <summary>
        /// This variable determines whether the old stage will be unselected 
        /// </summary>
        private bool allowChange = true;

        /// <summary>
        /// Constructor taking two Stage's involved in a two click process
        /// </summary>
        /// <param name="oldStage">Stage on which mouse was clicked</param>
        /// <param name="newStage">Stage on which mouse was released</param>
        public StageClickedEventArgs(string oldStage, string newStage)
        {
            // The stages are stored as given, with no null check.
            this.OldStage = oldStage;
            this.NewStage = newStage;
        }
    }
}
