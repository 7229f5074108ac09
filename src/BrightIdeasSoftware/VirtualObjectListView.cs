/*
 * Declares the delegate signatures, enums and interfaces through which callers plug behaviour into
 * an ObjectListView; no implementations are here. Aspect getters and putters read and write a
 * value on a row object, and the check state getters and putters do the same for check boxes, in a
 * bool form and a three-state form. IRenderer draws whole items and single cells, answers hit
 * tests and sizes the cell editor. Filtering comes in two shapes: IModelFilter tests one model at
 * a time, and IListFilter works on a whole sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware {

	public delegate object AspectGetterDelegate(object rowObject);

	public delegate void AspectPutterDelegate(object rowObject, object newValue);

	public delegate string AspectToStringConverterDelegate(object value);

	public delegate bool BooleanCheckStateGetterDelegate(object rowObject);

	public delegate bool BooleanCheckStatePutterDelegate(object rowObject, bool newValue);

	public enum CellEditAtEdgeBehaviour {
		Ignore,
		Wrap,
		ChangeColumn,
		ChangeRow,
		EndEdit
	}

	public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

	public delegate IRenderer CellRendererGetterDelegate(object rowObject, OLVColumn column);

	public delegate string CellToolTipGetterDelegate(OLVColumn column, object modelObject);

	public delegate CheckState CheckStateGetterDelegate(object rowObject);

	/// <summary>
	/// Unlike BooleanCheckStatePutterDelegate, which works in bool, this putter takes and returns a
	/// three-state CheckState.
	/// </summary>
	public delegate CheckState CheckStatePutterDelegate(object rowObject, CheckState newValue);

	public delegate void ColumnRightClickEventHandler(object sender, ColumnClickEventArgs e);

	/// <summary>
	/// Flags: each portion is a distinct bit, so portions combine, e.g. Year | Month | Day is 1 + 2
	/// + 4 = 7.
	/// </summary>
	[Flags]
	public enum DateTimePortion {
		Year = 1,
		Month = 2,
		Day = 4,
		Hour = 8,
		Minute = 16,
		Second = 32
	}

	public delegate Control EditorCreatorDelegate(object model, OLVColumn column, object value);

	public delegate void GroupFormatterDelegate(OLVGroup group, GroupingParameters parms);

	public delegate object GroupKeyGetterDelegate(object rowObject);

	public delegate string GroupKeyToTitleConverterDelegate(object groupKey);

	/// <summary>
	/// Flags with LVGMF_NONE as zero, so BORDERSIZE | TEXTCOLOR is 1 + 4 = 5.
	/// </summary>
	[Flags]
	public enum GroupMetricsMask {
		LVGMF_NONE = 0,
		LVGMF_BORDERSIZE = 1,
		LVGMF_BORDERCOLOR = 2,
		LVGMF_TEXTCOLOR = 4
	}

	public delegate bool HeaderDrawingDelegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle);

	public delegate string HeaderToolTipGetterDelegate(OLVColumn column);

	public enum HitTestLocation {
		Nothing,
		Text,
		Image,
		CheckBox,
		ExpandButton,
		Button,
		InCell,
		UserDefined,
		GroupExpander,
		Group,
		Header,
		HeaderCheckBox,
		HeaderDivider
	}

	/// <summary>
	/// Deriving from IComparable lets clusters be ordered against each other.
	/// </summary>
	public interface ICluster : IComparable {
		int Count { get; set; }

		string DisplayLabel { get; set; }

		object ClusterKey { get; set; }
	}

	public interface IDecoration : IOverlay {
		OLVListItem ListItem { get; set; }

		OLVListSubItem SubItem { get; set; }
	}

	public interface IDragSource {
		object StartDrag(ObjectListView olv, MouseButtons button, OLVListItem item);

		/// <summary>
		/// Takes an object of the type StartDrag returns, and EndDrag takes the same object plus
		/// the final effect.
		/// </summary>
		DragDropEffects GetAllowedEffects(object dragObject);

		void EndDrag(object dragObject, DragDropEffects effect);
	}

	public interface IDropSink {
		ObjectListView ListView { get; set; }

		void DrawFeedback(Graphics g, Rectangle bounds);

		void Drop(DragEventArgs args);

		void Enter(DragEventArgs args);

		void GiveFeedback(GiveFeedbackEventArgs args);

		void Leave();

		void Over(DragEventArgs args);

		void QueryContinue(QueryContinueDragEventArgs args);
	}

	public interface IFilterAwareRenderer {
		IModelFilter Filter { get; set; }
	}

	public interface IFilterableDataSource {
		void ApplyFilters(IModelFilter modelFilter, IListFilter listFilter);
	}

	public interface IGenerator {
		void GenerateAndReplaceColumns(ObjectListView olv, Type type, bool allProperties);

		IList<OLVColumn> GenerateColumns(Type type, bool allProperties);
	}

	public interface IListFilter {
		/// <summary>
		/// Receives the whole sequence of models and returns a sequence, rather than answering once
		/// for each object as IModelFilter does.
		/// </summary>
		IEnumerable Filter(IEnumerable modelObjects);
	}

	public interface IModelFilter {
		bool Filter(object modelObject);
	}

	public interface IOverlay {
		void Draw(ObjectListView olv, Graphics g, Rectangle r);
	}

	public interface IRenderer {
		bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle itemBounds, object rowObject);

		bool RenderSubItem(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, object rowObject);

		void HitTest(OlvListViewHitTestInfo hti, int x, int y);

		Rectangle GetEditRectangle(Graphics g, Rectangle cellBounds, OLVListItem item, int subItemIndex, Size preferredSize);
	}

	public interface ITransparentOverlay : IOverlay {
		int Transparency { get; set; }
	}

	public delegate object ImageGetterDelegate(object rowObject);

	public delegate bool RenderDelegate(EventArgs e, Graphics g, Rectangle r, object rowObject);

	public delegate void RowFormatterDelegate(OLVListItem olvItem);

	/// <summary>
	/// Maps a row index to its model object.
	/// </summary>
	public delegate object RowGetterDelegate(int rowIndex);

	public delegate string[] SearchValueGetterDelegate(object value);

	public delegate void SortDelegate(OLVColumn column, SortOrder sortOrder);

	public delegate int StringCompareDelegate(string x, string y);
}
