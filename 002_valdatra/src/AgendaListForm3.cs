// AgendaListForm3 is written in ValdaTra.cs; this part gives its resources (AgendaListForm3.resx)
// a file of the form's name, so they are embedded under the form's name.
sealed partial class AgendaListForm3
{
}
