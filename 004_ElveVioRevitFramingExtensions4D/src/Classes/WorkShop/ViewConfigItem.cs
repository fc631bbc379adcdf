/*
 * Renames a Revit view to a prefix plus a name, optionally retrying with numbered variants when a
 * rename attempt throws, and then reads the name back. If the name read back differs from the
 * requested one, it is logged through AssemblyErrorLoger when asked and false is returned;
 * otherwise the result is true.
 */
using ElveVio.ElementUtils;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using ElveVio.Revit.FramingExtensions4D.Resources.ML;

namespace ElveVio.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// представляет конфиг вида для создания рабочего вида для плана сборки
    /// </summary>
    public class ViewConfigItem  
    {
        #region Methods
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                // A null view or a blank combined name skips the rename entirely and returns true.
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    //делаю эту проверку потому, что Revit не может правильно обработать некорректные имена
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        var viewNameToSet = name;
                        // With name "Plan", the attempts are "Plan", "Plan1", "Plan2", "Plan3" and
                        // "Plan4". The first one that does not throw stops the loop, and "Plan5"
                        // is built but never tried.
                        for (int i = 1; i <= 5; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + viewNameToSet);
                                break;
                            }
                            catch
                            {
                                viewNameToSet = name + i;
                            }
                        }
                    }
                    else view.SetViewName(viewNamePrefix + name);



                    // Success is judged by reading the name back, not by whether SetViewName
                    // threw.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        // The requested full name, prefix included, fills the localized warning's
                        // format placeholder.
                        if (addErrorsToLog) AssemblyErrorLoger.Log(ReportItemType.SettingAssemblyViewNameFailed, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        return false;
                    }
                }
            }
            catch
            {
            }

            return true;
        }
        #endregion
    }
}
