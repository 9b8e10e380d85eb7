/*
 * Holds shared parameter names, rule field names, file names and flags that other code matches by
 * exact string value, so editing a value here changes what that code finds.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace ZalvoRo.Revit.Extentions.VB
{
    public class GlobalConstantsIE
    {
        internal const string RulesConfigurationChangesVersion = "1.1";
        internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
        internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

        internal const string ElementGroupingRoomNumber = "RoomNumber";

        internal const string RoomPowerParameterName = "Design Heating Load";
        internal const string ElementTypePowerParameterName = "Power";
        internal const string HostID = "HostID";

        internal const string BeamDetailType = "Beam Detail Type";
        internal const string H3 = "H3";

        internal const string ColumnDetailType = "Column Detail Type";

        internal const string DistanceTo_ParameterName = "Distance To";

        internal const string ConnectionRotation_ParameterName = "Connection Rotation";
        /// <summary>
        /// Unlike its neighbours, this constant is public; C# copies const values into each
        /// compiled caller, so other assemblies keep the old text until they are rebuilt.
        /// </summary>
        public const string ConnectionType_RuleParameterName = "ConnectionType";
        internal const string ConnectionType_V_RuleParameterName = "V";
        internal const string ConnectionType_H_RuleParameterName = "H";

        internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";

        internal const string Connect2Category_RuleParameterName = "Connect2Category";

        internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";
        internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";
        internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

        internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;
        internal const bool AllowVerticalElementsInSplit = true;
        internal const string Rule_FieldName = "Rule";

        /// <summary>
        /// These flags are mutable statics rather than constants, so the values here are only
        /// start-up defaults and any change is seen by every reader in the process.
        /// </summary>
        internal static bool ShowAdditionalParameters = true;
        internal static bool IsSmartHangers = false;
        /// <summary>
        /// Five entries repeat the rule-parameter constants above as separate literals, so editing
        /// a constant does not update this order; IntersectionMaxDistance has no entry.
        /// </summary>
        internal static List<string> SmartHangersRulesOrder = new List<string>()
        {
            "LayoutRule", "LayoutRuleValue", "Justification", "SEExtension", "SEExtensionOption", "Offset", "ConnectionType","ConnectionDirection","Connect2Category","IntersectionCategory","IntersectionFamilyType"
        };
    }
}
