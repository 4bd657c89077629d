using System;
using System.Collections.Generic;
using Draderel.Wawi.JTL;

namespace Draderel.Interface
{
    /// <summary>
    /// What a shop has to do with an article or category. Its named values are the queue's actions (tQueue.nAktion,
    /// compared and cast as ints); a value made for one article or category also carries its Action, Shop and Status,
    /// or the time it was changed.
    /// </summary>
    public partial class ActionValue : IEquatable<ActionValue>
    {
        public static readonly ActionValue DeleteArticle = new ActionValue(1);
        public static readonly ActionValue InsertArticle = new ActionValue(2);
        public static readonly ActionValue UpdateArticle = new ActionValue(3);
        public static readonly ActionValue CreateArticleImage = new ActionValue(4);
        public static readonly ActionValue DeleteArticleImage = new ActionValue(5);
        public static readonly ActionValue DropAllArticles = new ActionValue(6);
        public static readonly ActionValue DeleteCategory = new ActionValue(7);
        public static readonly ActionValue InsertCategory = new ActionValue(8);
        public static readonly ActionValue UpdateCategory = new ActionValue(9);
        public static readonly ActionValue DropAllCategories = new ActionValue(10);

        private readonly int? value;

        public ActionValue()
        {
        }

        private ActionValue(int value)
        {
            this.value = value;
        }

        /// <summary>A value for a category changed at the given time.</summary>
        public ActionValue(DateTime timestamp)
        {
            this.timestamp = timestamp;
        }

        // ReSharper disable once InconsistentNaming
        public DateTime timestamp { get; set; }

        public Wawi.JTL.Action Action { get; set; }

        public WawiShop Shop { get; set; }

        public ActionStatus Status { get; set; }

        public static explicit operator int(ActionValue action) => action?.value ?? (int)(action?.Action ?? 0);

        public static explicit operator ActionValue(int value) => new ActionValue(value);

        public static bool operator ==(ActionValue left, ActionValue right) => Equals(left, right);

        public static bool operator !=(ActionValue left, ActionValue right) => !Equals(left, right);

        public bool Equals(ActionValue other) => other is object && (value.HasValue || other.value.HasValue
            ? value == other.value
            : ReferenceEquals(this, other));

        public override bool Equals(object obj) => obj is ActionValue other && Equals(other);

        public override int GetHashCode() => value ?? base.GetHashCode();

        public override string ToString() => value.HasValue ? Names.TryGetValue(value.Value, out var name) ? name : value.ToString() : Action.ToString();

        private static readonly Dictionary<int, string> Names = new Dictionary<int, string>
        {
            { 1, nameof(DeleteArticle) }, { 2, nameof(InsertArticle) }, { 3, nameof(UpdateArticle) }, { 4, nameof(CreateArticleImage) },
            { 5, nameof(DeleteArticleImage) }, { 6, nameof(DropAllArticles) }, { 7, nameof(DeleteCategory) }, { 8, nameof(InsertCategory) },
            { 9, nameof(UpdateCategory) }, { 10, nameof(DropAllCategories) }
        };
    }

    public enum ActionStatus
    {
        Waiting,
        Running,
        Done
    }

    /// <summary>What went wrong with an action (a failed transaction), for the caller's log.</summary>
    public partial class ActionInterface
    {
        public string Message { get; set; }
        public System.Exception Exception { get; set; }
    }
}

namespace Draderel.Wawi.JTL
{
    /// <summary>
    /// The action a shop's article marker (tArtikelShop.Aktion) asks for. Aktion holds these as bits: the quick codes
    /// 2, 4, 6 (TArtikelShop.QuickActions) are the combinations without Normal, the full codes those with it.
    /// </summary>
    [System.Flags]
    public enum Action
    {
        Normal = 1,
        Update = 2,
        Delete = 4
    }
}
