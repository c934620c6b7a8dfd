/// <summary>
/// An array-backed stack that never grows: Push returns false once Count reaches the array's
/// length, and Pop returns default(T) when empty. The array constructor starts full and uses the
/// caller's array directly.
/// </summary>
public class FixedSizeStack<T> {
  private T[] _items;

  private int _size;

  public FixedSizeStack(int capacity) {
    this._items = new T[capacity];
  }

  public FixedSizeStack(T[] items) {
    this._items = items;
    this._size = items.Length;
  }

  public int Count { get { return this._size; } }

  public bool Push(T item) {
    if (this._size == this._items.Length) {
      return false;
    }
    this._items[this._size++] = item;
    return true;
  }

  public T Pop() {
    if (this._size == 0) {
      return default(T);
    }
    return this._items[--this._size];
  }
}
