/*
 * Exception types for matrix operations, each derived from ApplicationException. Every type passes
 * a fixed message to the base class except MatrixLibraryExceptions, whose message comes from the
 * caller.
 */
using System;


namespace DigitalLightSensor
{
    class MatrixLibraryExceptions : ApplicationException
    {
        /// <summary>
        /// Passes the caller's text through unchanged as the exception message.
        /// </summary>
        public MatrixLibraryExceptions(string message)
            : base(message)
        {
        }
    }
    /// <summary>
    /// classMatLibExcpNullMatrix
    /// </summary>
    class MatrixNullException : ApplicationException
	{
        /// <summary>
        /// The message is fixed, so nothing about the failing call is included.
        /// </summary>
        public MatrixNullException()
            : base("To do this operation, matrix can not be null")
        {
        }
	}
    /// <summary>
    /// MatrixDimensionMismatch
    /// </summary>
    class MatrixDimensionException : ApplicationException
    {
        public MatrixDimensionException()
            : base("Dimension of the two matrices not suitable for this operation !")
        {
        }
    }

    class MatrixNotSquare : ApplicationException
    {
        public MatrixNotSquare()
            : base("To do this operation, matrix must be a square matrix !")
        {
        }
    }

    class MatrixDeterminentZero : ApplicationException
    {
        public MatrixDeterminentZero()
            : base("Determinent of matrix equals zero, inverse can't be found !")
        {
        }
    }
    /// <summary>
    /// Its fixed message names the one shape it accepts, three rows by one column.
    /// </summary>
    class VectorDimensionException : ApplicationException
    {
        public VectorDimensionException()
            : base("Dimension of matrix must be [3 , 1] to do this operation !")
        {
        }
    }
    class MatrixSingularException : ApplicationException
    {
        public MatrixSingularException()
            : base("clsMatrix is singular this operation cannot continue !")
        {
        }
    }
}
