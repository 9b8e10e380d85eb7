namespace ZalvoRo.Revit.ReinforcementTools.Forms.UI.Tracking
{
    /// <summary>
    /// Объект, слеживающий за изменениями
    /// </summary>
    public interface IChangeTracking
    {
        /// <summary>
        /// Имеются ли изменения в объекте
        /// </summary>
        bool HasChanges { get; }

        /// <summary>
        /// Метод применения изменений объекта
        /// </summary>
        void AcceptChanges();
    }

    /// <summary>
    /// Объект с возможностями реверта изменений
    /// </summary>
    public interface IRevertibleChangeTracking : IChangeTracking
    {
        /// <summary>
        /// Откат несохраненных изменений
        /// </summary>
        void RejectChanges();
    }
}
