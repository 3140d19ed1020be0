/*
 * Unpacks a byte buffer into a jagged matrix of doubles, sized from its first two bytes and filled
 * row by row from short values.
 */
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rows = buffer[0];
            int cols = buffer[1];
            int offset = 0;

            // Each dimension is one larger than its stored count, so header bytes 2 and 3 give a
            // 3-by-4 matrix.
            double[][] matriz = new double[rows +1][];

            for (int x = 0; x < rows + 1; x++)
            {
                matriz[x] = new double[cols +1];


                for (int y = 0; y < cols + 1; y++)
                {
                    // The offset is passed by ref so that each read can continue from where the
                    // previous one stopped.
                    double val = buffer.ToShort(ref offset);
                    if(y < cols + 1)
                        matriz[x][y] = val ;
                }
            }

            return matriz;
        }
    }
}
