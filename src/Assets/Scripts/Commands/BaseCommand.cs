/*
 * Base of Strange commands, giving them shortcuts to the UI, data and table-db singletons.
 */
using strange.extensions.command.impl;

public abstract class BaseCommand : Command
{
    protected FGUIManager ui { get { return FGUIManager.Instance; } }
    protected DataManager dm { get { return DataManager.Instance; } }
    protected DbManager db { get { return DbManager.Instance; } }
}
