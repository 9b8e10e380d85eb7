using ZalvoRo.Common.Model;

using ZalvoRo.Revit.ReinforcementTools.Enums;

namespace ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters
{
    /// <summary>
    /// Тип стержня (интерфейс)
    /// </summary>
    public interface IRebarBarType
    {
        /// <summary>
        /// Параметр  владельца типа стержня арматуры
        /// </summary>
        OwnerProperty Owner { get; set; }

        /// <summary>
        /// Диаметр стержня арматуры
        /// </summary>
        DisplayModel RebarBarType { get; set; }

        /// <summary>
        /// Сброс параметра диаметра стержней
        /// </summary>
        bool IsRebarReset { get; set; }
    }
}
