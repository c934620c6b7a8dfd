// Stands in for the NoahUnity SDK: the user id it is given goes to the console.
namespace NoahUnity
{
	public class Noah
	{
		static readonly Noah instance = new Noah();

		public static Noah Instance { get { return instance; } }

		public void SetGUID(string guid) { System.Console.WriteLine("[Noah] user " + guid); }
	}
}
