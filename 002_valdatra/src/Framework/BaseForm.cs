/// <summary>
/// Base of the list modules (ObjectListForm and its subclasses). A module is no window itself: it
/// opens its list screen (a BaseDetailForm) into the host's panel or as a dialog, and owns its own
/// disposal.
/// </summary>
internal abstract class BaseForm
{
}

/// <summary>
/// A list screen (BaseDetailForm) that shows the rows of a list module.
/// </summary>
internal interface IDetailView
{
}
