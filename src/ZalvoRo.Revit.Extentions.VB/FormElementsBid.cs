/*
 * Holds three nested enumerations with hand-set integer values inside an internal class that has
 * no fields or methods, so an int cast back to one of them depends on these numbers staying fixed.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace ZalvoRo.Revit.Extentions.VB {
    internal class FormElementsBid {
        /// <summary>
        /// Each value is set explicitly and they run from 0 to 26 without gaps, so a new code
        /// should take 27.
        /// </summary>
        internal enum ExitCodes : int {
            None = 0,
            AdjustView = 1,
            PickElement = 2,
            Configuration = 3,
            AnalyseAreas = 4,
            ChooseCategory = 5,
            Changed = 6,
            AnalyseQuantities = 7,
            ConfigureGrouping = 8,
            InsertComponents = 9,
            RoomNumbering = 10,
            SpaceNumbering = 11,
            SetAreaName = 12,
            SetAreaNumber = 13,
            BackToEnergy = 14,
            CalculateThermalLossParameters = 15,
            Loading = 16,
            ReplaceWindowWithWindow = 17,
            ReplaceCurtWallWithWindow = 18,
            ReplaceDoorWithDoor = 19,
            ModifyWindowAssembly = 20,
            ModifyDoorAssembly = 21,
            AddWindowToCurtainWall = 22,
            ResizeAssemblyByWindow = 23,
            ResizeWindowByAssembly = 24,
            DataInit = 25,
            ExplodeWall = 26
        }

        /// <summary>
        /// Being private, only code within this class can name these modes; a field of this type
        /// defaults to None.
        /// </summary>
        private enum ModificationModes : int {
            None = 0,
            ChangeValues = 1,
            ChangeMaterial = 2,
            ChangeFamilyType = 3,
            ChangeEnergyGroup = 4
        }

        /// <summary>
        /// Declared public, but the internal enclosing class keeps it out of reach outside this
        /// assembly.
        /// </summary>
        public enum WorkMode : int {
            Normal = 0,
            FromAnalyseEnergy = 1,
            ModifyEnergy = 2
        }
    }
}
