/*
 * Main's floor changes through the server: LayerExchange jumps to the floor that
 * GlobalGame.FloorValue names, and ReqRoom asks for the next normal floor's room (boss rooms come
 * from GlobalGame.GotoBossRequest) and hands it to the callback.
 */
public class GlobalServer
{
    public static void LayerExchange(int floor)
    {
        GlobalData.UpdateLayer(floor);
    }

    public static void ReqRoom(System.Action<Protocol.RandomRoom> _callBack)
    {
        GlobalController.main.StartCoroutine(GlobalNet.RequestRoomData(GlobalConfig.MapType.Normal, _callBack));
    }
}
