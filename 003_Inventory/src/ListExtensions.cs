/*
 * Removes and returns a List's last or first element, returning default(T) instead of throwing
 * when the list is empty.
 */
using System.Collections.Generic;

public static class ListExtensions {
  public static T PopBack<T>(this List<T> self) {
    if (self.Count <= 0) {
      return default(T);
    }
    var ret = self[self.Count - 1];
    self.RemoveAt(self.Count - 1);
    return ret;
  }

  public static T PopFront<T>(this List<T> self) {
    if (self.Count <= 0) {
      return default(T);
    }
    var ret = self[0];
    self.RemoveAt(0);
    return ret;
  }
}
