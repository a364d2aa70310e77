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

        private void Restore(int index)
        {
            Rows.Clear();
            foreach (object[] values in _undoBuffer[index])
                Rows.Add(values);
        }
    }
}
