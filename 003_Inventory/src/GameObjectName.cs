public static class GameObjectName
{
}
