/*
 * Bindable list of validation messages that raises one coarse CollectionChanged event for each
 * insert, remove, replace or clear, and counts messages by severity. Between BeginChangeContainer
 * and EndChangeContainer these events are held back and merged into one. Calls do not nest,
 * because the first End turns events back on. Every instance shares one static image container,
 * which new messages use for their icons.
 */
using System.ComponentModel;

namespace VALRELIO.Studio.Common.Validation
{
    public class MessageContainer : BindingList<ValidationMessage>
    {
        internal static readonly ImageContainer ImageContainer = new ImageContainer();

        private bool _stopFireEvent = false;
        private bool _hasEventToFire = false;

        public void BeginChangeContainer()
        {
            this._stopFireEvent = true;
        }

        public void EndChangeContainer()
        {
            this._stopFireEvent = false;

            // Example: BeginChangeContainer, then three inserts, then EndChangeContainer raise one
            // CollectionChanged event instead of three; if nothing changed in between, no event is
            // raised.
            if (this._hasEventToFire)
            {
                this._hasEventToFire = false;
                this.InvokeCollectionChanged(null);
            }
        }

        #region 统计属性

        public int ErrorCount
        {
            get
            {
                int errorCount = 0;
                foreach (var item in this.Items)
                {
                    if (item.Level == Level.Error)
                    {
                        errorCount++;
                    }
                }
                return errorCount;
            }
        }

        public int WarningCount
        {
            get
            {
                int warnCount = 0;
                foreach (var item in this.Items)
                {
                    if (item.Level == Level.Warn)
                    {
                        warnCount++;
                    }
                }
                return warnCount;
            }
        }

        public int InfoCount
        {
            get
            {
                int infoCount = 0;
                foreach (var item in this.Items)
                {
                    if (item.Level == Level.Info)
                    {
                        infoCount++;
                    }
                }
                return infoCount;
            }
        }

        #endregion

        /// <summary>
        /// 根据metadata的fullName清除
        /// </summary>
        /// <param name="fullName"></param>
        public void Clear(string fullName)
        {
            if (fullName == null)
            {
                return;
            }

            // Walks backwards so that a removal does not shift indexes still to be visited. Remove
            // finds the item by Equals and takes the first equal message. Equal messages share
            // FullName, so every match is still removed, and each removal goes through RemoveItem
            // and its event.
            for (int i = this.Items.Count - 1; i >= 0; i--)
            {
                if (this.Items[i].FullName == fullName)
                {
                    this.Remove(this.Items[i]);
                }
            }
        }

        public event System.EventHandler CollectionChanged;

        /// <summary>
        /// Handlers receive null event args; while events are suppressed, the call only records
        /// that one event is owed.
        /// </summary>
        private void InvokeCollectionChanged(System.EventArgs e)
        {
            if (this._stopFireEvent)
            {
                this._hasEventToFire = true;
                return;
            }

            // Copied to a local first so that a handler unsubscribing between the null check and
            // the call cannot cause a null invocation.
            System.EventHandler handler = this.CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Each mutation override calls the base method first, so handlers see the list already
        /// changed; BindingList's own ListChanged event still fires separately.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            this.InvokeCollectionChanged(null);
        }

        protected override void InsertItem(int index, ValidationMessage item)
        {
            base.InsertItem(index, item);
            this.InvokeCollectionChanged(null);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.InvokeCollectionChanged(null);
        }

        protected override void SetItem(int index, ValidationMessage item)
        {
            base.SetItem(index, item);
            this.InvokeCollectionChanged(null);
        }
    }
}
