/*
 * Renames a Revit view to a prefixed name and reports through the assembly error log when the
 * final name differs from what was requested. An optional mode first tries the name as given, then
 * up to 49 numbered variants, before checking the result.
 */
using ZalvoRo.ElementUtils;
using ZalvoRo.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using ZalvoRo.Revit.FramingExtensions4D.Resources.ML;
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.WorkShop {
    public class ViewConfigItem {
        /// <summary>
        /// Returns false when the view ends up with a name other than prefix + name, or when an
        /// exception escapes. Null view and blank prefix + name return true.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true) {
            try {
                // A null view or a blank combined name skips all renaming and falls through to
                // return true.
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name)) {
                    if (tryToSetOtherNameIfFailedToSetPassedOne) {
                        string baseName = name;
                        string newName = baseName;
                        // Trailing digits are stripped so that retries replace an existing number:
                        // "Beam 3" becomes "Beam " and "Beam3" becomes "Beam".
                        while (newName.Length > 0 && char.IsDigit(newName[newName.Length - 1])) {
                            newName = newName.Substring(0, newName.Length - 1);
                        }
                        // The first pass uses the name unchanged, and later passes use numbered
                        // variants; the loop stops at the first read-back that matches.
                        for (int i = 1; i <= 50; i++) {
                            try {
                                view.SetViewName(viewNamePrefix + baseName);
                                if (view.GetViewName() == viewNamePrefix + baseName) {
                                    break;
                                } else {
                                    // The stem gains one space only once, so "Beam" yields "Beam
                                    // 1", "Beam 2"; an all-digit name leaves an empty stem,
                                    // yielding "1", "2".
                                    if (newName.Length > 0 && newName[newName.Length - 1] != ' ') {
                                        newName += " ";
                                    }

                                    baseName = newName + i;
                                }
                            } catch {
                                // After a throw, the next try skips stripping and spacing: "Beam3"
                                // failing at i = 1 tries "Beam31".
                                baseName = name + i;
                            }

                        } 
                    } else {
                        view.SetViewName(viewNamePrefix + name);
                    }
                    // Because the check uses the original name rather than baseName, a view that
                    // only accepted a numbered variant still returns false and is logged.
                    if (view.GetViewName() != viewNamePrefix + name) {
                        if (addErrorsToLog) {
                            AssemblyErrorLoger.Log(ReportItemType.SettingAssemblyViewNameFailed, view, string.Format(SmartAssembliesML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }                
                        return false;
                    }
                }
            } catch {
                if (addErrorsToLog) {
                    AssemblyErrorLoger.Log(ReportItemType.SettingAssemblyViewNameFailed, view, string.Format(SmartAssembliesML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                }
                return false;
            }
            return true;
        }
    }
}
