/*
 * A mutable generic holder of two values, Left of type T and Right of type T2.
 */
namespace CodingClient
{
    public class Pair<T, T2>
    {
        #region Constructors
        /// <summary>
        /// Leaves both values at their type defaults, which is null for reference types.
        /// </summary>
        public Pair()
        {
        }
        public Pair(T _left, T2 _right)
        {
            Left = _left;
            Right = _right;
        }

        #endregion
        protected T _Left;
        protected T2 _Right;
        #region Properties
        public T Left
        {
            get { return _Left; }
            set { _Left = value; }
        }
        public T2 Right
        {
            get { return _Right; }
            set { _Right = value; }
        }
        #endregion
    }
}
