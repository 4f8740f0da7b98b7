/*
 * Asks for the server state by sending a single RequestServerState.
 */
using UnityEngine;

public class ConnectServerCommand :BaseCommand
{
    public override void Execute()
    {
        var req = new RequestServerState();
        req.Request();
    }
}
