/// <summary>
/// Holds one server entry as strings: display name, auth host and port, world, asset base path, and
/// purchase host and port. Values are set only through the constructor, and ports stay strings
/// until a caller parses them.
/// </summary>
public sealed class ServerAddress
{
  public ServerAddress(string name, string authhost, string authport, string world, string asset, string purchasehost, string purchaseport)
  {
    Name = name;
    AuthHost = authhost;
    AuthPort = authport;
    World = world;
    Asset = asset;
    PurchaseHost = purchasehost;
    PurchasePort = purchaseport;
  }

  public string Name { get; private set; }
  public string AuthHost { get; private set; }
  public string AuthPort { get; private set; }
  public string World { get; private set; }
  public string Asset { get; private set; }
  public string PurchaseHost { get; private set; }
  public string PurchasePort { get; private set; }
}
