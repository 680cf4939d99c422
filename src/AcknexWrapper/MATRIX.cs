using System;
using AcknexWrapper.Native;

namespace AcknexWrapper{

    /// <summary>
    /// Managed wrapper for the pragma structure MATRIX.
    /// </summary>
    public class MATRIX: DataObject
    {
        private IntPtr[][] matrixElements;
        /// <summary>
        /// Caches the engine address of each of the sixteen elements so that getValue and setValue
        /// avoid repeating the field-offset lookup. Each address is the object pointer plus the
        /// offset of the matching NativeMATRIX field. The offsets come from the managed struct
        /// layout, so the field names must match NativeMATRIX exactly; a misspelt name makes
        /// OffsetOf throw.
        /// </summary>
        protected override void initializePointers() 
        {
            // A jagged 4x4 array indexed [row][column], matching the elementRC property names. For
            // example, element21 lives at matrixElements[2][1].
            this.matrixElements = new IntPtr[4][];
            matrixElements[0] = new IntPtr[4];
            // The addresses are fixed once the object pointer is known, so writes through them
            // land directly in engine memory that other engine functions share.
            matrixElements[0][0] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element00"));
            matrixElements[0][1] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element01"));
            matrixElements[0][2] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element02"));
            matrixElements[0][3] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element03"));
            matrixElements[1] = new IntPtr[4];
            matrixElements[1][0] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element10"));
            matrixElements[1][1] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element11"));
            matrixElements[1][2] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element12"));
            matrixElements[1][3] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element13"));
            matrixElements[2] = new IntPtr[4];
            matrixElements[2][0] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element20"));
            matrixElements[2][1] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element21"));
            matrixElements[2][2] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element22"));
            matrixElements[2][3] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element23"));
            matrixElements[3] = new IntPtr[4];
            matrixElements[3][0] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element30"));
            matrixElements[3][1] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element31"));
            matrixElements[3][2] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element32"));
            matrixElements[3][3] = (IntPtr) (((int)  this.EngineObjectPointer ) + (int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeMATRIX), "element33"));

        }

        /// <summary>
        /// Wraps engine memory that already exists and allocates nothing. Use createFromPointer
        /// from outside, so that a zero pointer yields null instead of a wrapper around address
        /// zero.
        /// </summary>
        protected MATRIX(IntPtr matrixPointer) : base(matrixPointer){}
        
        /// <summary>
        /// Creates a MATRIX object from an IntPtr. If IntPtr is IntPtr.Zero the method returns null.
        /// </summary>
        /// <param name="EngineObjectPointer">Pointer to a MATRIX struct.</param>
        /// <returns>Null if the IntPtr is IntPtr.Zero, otherwise the new MATRIX.</returns>
        public static MATRIX createFromPointer(IntPtr EngineObjectPointer)
        {
            // A zero pointer gives null rather than a wrapper whose element addresses would be
            // plain field offsets from address zero.
            if(EngineObjectPointer == IntPtr.Zero)
            {
                return null;
            }else
            {
                return new MATRIX(EngineObjectPointer);
            }
        }
        
        /// <summary>
        /// Constructor to create a new empty matrix.
        /// </summary>
        public MATRIX() : base(System.Runtime.InteropServices.Marshal.SizeOf(new NativeMATRIX()))
        {
            // Fresh memory is filled with zeros through setValue so that every element starts at a
            // defined value. The result is the all-zero matrix, not the identity; call
            // mat_identity for that.
            this.setMatrix(new float[][]{new float[]{0, 0, 0, 0}, new float[]{0, 0, 0, 0}, new float[]{0, 0, 0, 0}, new float[]{0, 0, 0, 0}});
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [0][0].
        /// </summary>
        public float element00
        {
            // Every element property goes through getValue and setValue, so each access reads or
            // writes engine memory and keeps no managed copy.
            get{return getValue(0, 0);}
            set{setValue(0, 0, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [0][1].
        /// </summary>
        public float element01
        {
            get{return getValue(0, 1);}
            set{setValue(0, 1, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [0][2].
        /// </summary>
        public float element02
        {
            get{return getValue(0, 2);}
            set{setValue(0, 2, value);}
        }
        
        /// <summary>
        /// Property. Contains/sets the value of the element at the position [0][3].
        /// </summary>
        public float element03
        {
            get{return getValue(0, 3);}
            set{setValue(0, 3, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [1][0].
        /// </summary>
        public float element10
        {
            get{return getValue(1, 0);}
            set{setValue(1, 0, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [1][1].
        /// </summary>
        public float element11
        {
            get{return getValue(1, 1);}
            set{setValue(1, 1, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [1][2].
        /// </summary>
        public float element12
        {
            get{return getValue(1, 2);}
            set{setValue(1, 2, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [1][3]
        /// </summary>
        public float element13
        {
            get{return getValue(1, 3);}
            set{setValue(1, 3, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [2][0].
        /// </summary>
        public float element20
        {
            get{return getValue(2, 0);}
            set{setValue(2, 0, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [2][1].
        /// </summary>
        public float element21
        {
            get{return getValue(2, 1);}
            set{setValue(2, 1, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [2][2].
        /// </summary>
        public float element22
        {
            get{return getValue(2, 2);}
            set{setValue(2, 2, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [2][3].
        /// </summary>
        public float element23
        {
            get{return getValue(2, 3);}
            set{setValue(2, 3, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [3][0].
        /// </summary>
        public float element30
        {
            get{return getValue(3, 0);}
            set{setValue(3, 0, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [3][1].
        /// </summary>
        public float element31
        {
            get{return getValue(3, 1);}
            set{setValue(3, 1, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [3][2].
        /// </summary>
        public float element32
        {
            get{return getValue(3, 2);}
            set{setValue(3, 2, value);}
        }

        /// <summary>
        /// Property. Contains/sets the value of the element at the position [3][3].
        /// </summary>
        public float element33
        {
            get{return getValue(3, 3);}
            set{setValue(3, 3, value);}
        }

        /// <summary>
        /// Gets the value at the specific positions inside the matrix.
        /// </summary>
        public float getValue(int row, int column)
        {
            // Row and column are zero-based and each must be 0 to 3. This check gives a clear
            // message before an index outside the cached address table is used.
            if (row < 0 || row > 3 || column < 0 || column > 3)
            {
                throw new Exception("the row and column argument must be between 0 and 3 !");
            }
            // The value is read fresh from engine memory on every call, so it reflects any change
            // the engine made since the last read.
            return (float) Conversion.getFloatFromIntPtr(this.matrixElements[row][column]);
        }

        /// <summary>
        /// Sets the value at the specific positions inside the matrix.
        /// </summary>
        public MATRIX setValue(int row, int column, float value)
        {
            // Uses the same 0 to 3 bounds as getValue.
            if (row < 0 || row > 3 || column < 0 || column > 3)
            {
                throw new Exception("the row and column argument must be between 0 and 3 !");
            }
            Conversion.setFloatFromIntPtr(this.matrixElements[row][column], value);
            // Returns this so that several setValue calls can be chained.
            return this;
        }

        /// <summary>
        /// Returns a detached 4x4 snapshot of the current elements. Changing the returned array
        /// does not touch engine memory; pass it back through setMatrix to write it.
        /// </summary>
        public float[][] getMatrix()
        {
            float[][] matrix = new float[4][];
            // The loops count from 1 to 4 and subtract one, so the indices actually used are 0 to
            // 3.
            for (int row = 1; row <= 4; row++)
            {
                matrix[row-1] = new float[4];
                for (int column = 1; column <= 4; column++)
                {
                    matrix[row-1][column-1] = this.getValue(row-1, column-1);
                }
            }
            return matrix;
        }

        /// <summary>
        /// Sets the matrix field for a matrix. 
        /// </summary>
        /// <param name="matrix">A two-dimensional float array.</param>
        /// <returns>The matrix object itself. To allow openess.</returns>
        public MATRIX setMatrix(float[][] matrix)
        {
            // Every check runs before anything is written. A badly shaped array therefore throws
            // without leaving the engine matrix half-overwritten.
            if (matrix == null)
            {
                throw new Exception("matrix mustn't be null!");
            }
            if(matrix.Length != 4)
            {
                throw new Exception("the matrix array mast have a length of 4");
            }
            for (int index = 0; index < 4; index++)
            {
                // Each row is checked separately because a jagged array can hold rows of different
                // lengths. A null row makes this line throw a NullReferenceException rather than
                // the message below.
                if (matrix[index].Length != 4)
                {
                    throw new Exception("the subarray #" + index + " of the matrix must have a length of 4");
                }
            }
            for (int row = 0; row < 4; row++)
            {
                for (int column = 0; column < 4; column++)
                {
                    // Writes element by element in row-major order into engine memory.
                    this.setValue(row, column, matrix[row][column]);
                }
            }
            return this;
        }

        /// <summary>
        /// Calculates the overall transparency of a 4x4 matrix
        /// </summary>
        public double mat_effect()
        {
            // The engine result arrives in its own numeric format and is converted to double.
            return Conversion.varToDouble(NativeEngFun.mat_effect(EngineObjectPointer));
        }

        /// <summary>
        /// Sets up an identity matrix.
        /// </summary>
        public MATRIX mat_identity()
        {
            // Changes this matrix in place and returns it for chaining.
            NativeEngFun.mat_identity(this.EngineObjectPointer);
            return this;
        }

        /// <summary>
        /// Initializes a matrix as inverse of a given one. If the destination matrix is the same as the source one, the function will invert it directly.
        /// </summary>
        public MATRIX mat_inverse(MATRIX sourceMATRIX)
        {
            // Null is rejected here because the native call would otherwise receive no source
            // address. Passing this object as the source is allowed: by the summary above, the
            // engine then inverts the matrix in place.
            if(sourceMATRIX == null)
            {
                throw new Exception("sourceMatrix mustn't be null!");
            }
            // This object is the destination and receives the result; the source is passed second.
            NativeEngFun.mat_inverse(this.EngineObjectPointer, sourceMATRIX.getIntPtr());
            return this;
        }

        /// <summary>
        /// Multiplies a matrix with another one.
        /// </summary>
        public MATRIX mat_multiply(MATRIX sourceMATRIX)
        {
            if(sourceMATRIX == null)
            {
                throw new Exception("sourceMatrix mustn't be null!");
            }
            // The result is written into this matrix, so its previous contents are overwritten.
            // The operand order is the engine's own.
            NativeEngFun.mat_multiply(this.EngineObjectPointer, sourceMATRIX.getIntPtr());
            return this;
        }

        /// <summary>
        /// Creates a matrix for the scaling of an object by an independent factor along the X, Y and Z axes.
        /// </summary>
        public MATRIX mat_scale(double x, double y, double z)
        {
            // Each factor is converted from double to the engine's number format before the call,
            // so precision is limited by that format.
            NativeEngFun.mat_scale(this.EngineObjectPointer, Conversion.doubleToVar(x), Conversion.doubleToVar(y), Conversion.doubleToVar(z) );
            return this;
        }

        /// <summary>
        /// Copies the contents of a matrix into another one.
        /// </summary>
        public MATRIX mat_set(MATRIX sourceMATRIX)
        {
            if(sourceMATRIX == null)
            {
                throw new Exception("sourceMatrix mustn't be null!");
            }
            // Copies the source elements into this matrix's engine memory. The two wrappers still
            // refer to separate memory afterwards.
            NativeEngFun.mat_set(this.EngineObjectPointer, sourceMATRIX.getIntPtr());
            return this;
        }

        /// <summary>
        /// Transposes a matrix, swapping the lines with the columns.
        /// </summary>
        public MATRIX mat_transpose(MATRIX sourceMATRIX)
        {
            if(sourceMATRIX == null)
            {
                throw new Exception("sourceMatrix mustn't be null!");
            }
            // The transposed source is written into this matrix. For example, the source's
            // element01 becomes this matrix's element10.
            NativeEngFun.mat_transpose(this.EngineObjectPointer, sourceMATRIX.getIntPtr());
            return this;
        }
    }
}
