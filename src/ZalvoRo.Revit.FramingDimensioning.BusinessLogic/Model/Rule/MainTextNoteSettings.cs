/*
 * Stores a text note formula together with general text note settings, and calls
 * SynchronizeSelectedWithAvailabale on each non-null formula when it is assigned.
 */
using ZalvoRo.WorkshopDrawings.TextNote;
using ZalvoRo.WorkshopDrawings.TextNote.TextNoteFormula;

namespace ZalvoRo.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    //класс, содержиший настройки текстовой заметки по умолчанию
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;
        public TextNoteFormula Formula
        {
            get
            {
                return _formula;
            }
            set
            {
                _formula = value;
                // Null is stored as given; the null-conditional operator skips the call.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }
        public TextNoteGeneralSettings TextNoteSettings { get; set; }
    }
}
