using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WI.UndoDataGridView
{
    /// <summary>
    /// DataGridView that keeps snapshots of its rows' cell values for undo and redo.
    /// </summary>
    public class UndoDataGridView : DataGridView
    {
        private readonly List<List<object[]>> _undoBuffer = new List<List<object[]>>();
        private int _undoIndex = -1;

        /// <summary>
        /// Records the rows as they are now; redo steps after the current one are dropped.
        /// </summary>
        public void Add2UndoBuffer()
        {
            _undoBuffer.RemoveRange(_undoIndex + 1, _undoBuffer.Count - _undoIndex - 1);
            _undoBuffer.Add(Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToList());
            _undoIndex = _undoBuffer.Count - 1;
        }

        public void DelUndoBuffer()
        {
            _undoBuffer.Clear();
            _undoIndex = -1;
        }

        public void Undo()
        {
            if (_undoIndex > 0)
                Restore(--_undoIndex);
        }

        public void Redo()
        {
            if (_undoIndex < _undoBuffer.Count - 1)
                Restore(++_undoIndex);
        }

        /// <summary>
        /// Mono's grid sizes every column to its cells while a column is being added, before the
        /// placeholder row has a cell for it, and throws. The columns are therefore added first and
        /// sized afterwards, once the header texts are set (Mono does not size them itself then).
        /// </summary>
        protected override DataGridViewColumnCollection CreateColumnsInstance()
        {
            return new SizeAfterAddColumnCollection(this);
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            if (AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.None)
                AutoResizeColumns(AutoSizeColumnsMode);
        }

        private class SizeAfterAddColumnCollection : DataGridViewColumnCollection
        {
            private readonly DataGridView _grid;

            public SizeAfterAddColumnCollection(DataGridView grid) : base(grid)
            {
                _grid = grid;
            }

            public override void AddRange(params DataGridViewColumn[] dataGridViewColumns)
            {
                DataGridViewAutoSizeColumnsMode mode = _grid.AutoSizeColumnsMode;
                _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                base.AddRange(dataGridViewColumns);
                _grid.AutoSizeColumnsMode = mode;
            }
        }

        /// <summary>
        /// Moves the column to the display index, the columns between shifting by one place, as
        /// DisplayIndex does under .NET. Mono instead sorts all columns by display index and then by
        /// column index, so a column can land one place off; then each column is moved to the end
        /// in the wanted order (Mono takes one past the last index for that).
        /// </summary>
        public void SetDisplayIndex(DataGridViewColumn column, int displayIndex)
        {
            List<DataGridViewColumn> order = Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            order.Remove(column);
            order.Insert(displayIndex, column);
            column.DisplayIndex = displayIndex;
            if (order.Where((col, ii) => col.DisplayIndex != ii).Any())
            {
                foreach (DataGridViewColumn col in order)
                    col.DisplayIndex = Columns.Count;
            }
        }

        private void Restore(int index)
        {
            Rows.Clear();
            foreach (object[] values in _undoBuffer[index])
                Rows.Add(values);
        }
    }
}
