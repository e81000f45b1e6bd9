/*
 * Relationship map that adds a bindable collection of join condition entities and an enabled flag
 * to the inherited primary file, joined file and join type. It raises PropertyChanged when the
 * collection is replaced or the flag is set.
 */
using System;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public class AB_GenerationRelationshipMap : AB_RelationshipMap, INotifyPropertyChanged
    {
        /// <summary>
        /// Name strings for bindings; GenerationJoinConditionsProperty is also the name the
        /// collection setter passes when it raises PropertyChanged.
        /// </summary>
        public const string PrimaryFileNameProperty = @"ap_PrimaryFile";
        public const string SecondaryFileNameProperty = @"ap_JoinedFile";
        public const string JoinTypeProperty = @"ap_JoinType";
        public const string GenerationJoinConditionsProperty = @"GenerationJoinConditions";
        ObservableCollection<AB_GenerationJoinConditionEntity> _GenerationJoinConditions;
        [DataMember]
        public ObservableCollection<AB_GenerationJoinConditionEntity> GenerationJoinConditions
        {
            get { return _GenerationJoinConditions; }
            // Only replacing the whole collection raises an event here; adding or removing
            // conditions is reported only through the ObservableCollection's own change events.
            set
            {
                _GenerationJoinConditions = value;
                NotifyPropertyChanged(GenerationJoinConditionsProperty);
            }
        }
        /// <summary>
        /// Starts false, so a new map is disabled until ap_IsEnabled is set.
        /// </summary>
        bool _IsEnabled;
        [DataMember]
        public bool ap_IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {
                _IsEnabled = value;
                NotifyPropertyChanged(nameof(ap_IsEnabled));
            }
        }

        /// <summary>
        /// Constructor for AB_GenerationRelationshipMap.
        /// </summary>
        /// <param name="PrimaryFile">Primary File which will used into Join COnditions</param>
        /// <param name="JoinedFile">Secondary File which will used into Join COnditions</param>
        /// <param name="Join">Join Type.</param>
        public AB_GenerationRelationshipMap(string PrimaryFile, string JoinedFile, JoinType Join) : base(PrimaryFile, JoinedFile, Join)
        {
        }

        /// <summary>
        /// Assigns through the property, so the setter's notification runs, but no handler can be
        /// attached yet during construction; a null argument is stored as is.
        /// </summary>
        public AB_GenerationRelationshipMap(string PrimaryFile, string JoinedFile, JoinType Join, ObservableCollection<AB_GenerationJoinConditionEntity> generationJoinConditions) : base(PrimaryFile, JoinedFile, Join)
        {
            GenerationJoinConditions = generationJoinConditions;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given or caller's name, and does nothing when no handler
        /// is attached.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
