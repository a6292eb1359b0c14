/*
 * Finds enabled lines in SETDATA.Lines, searching upward below INITSET.Disp.LineSize. Number keeps
 * the last line found and is unchanged when no further enabled line exists.
 */
using ComSetFunction;
using InitSetFunction;
using SetDataFunction;

namespace MainCntFunction
{
    public class LineNumClass
    {
        public int Number;

        public LineNumClass()
        {

        }

        public bool Start()
        {
            return Search(0);
        }

        public bool Next()
        {
            return Search(Number + 1);
        }    

        /// <summary>
        /// When REQ is at or past the line size, the loop does not run and the result is false.
        /// </summary>
        public bool Search(int REQ)
        {
            int INDEX;
            bool Result = false;

            for (INDEX = REQ; INDEX < INITSET.Disp.LineSize.Data; INDEX++)
            {
                if (SetDataFunction.SETDATA.Lines[INDEX].Enabled() == true)
                {
                    Number = INDEX;
                    return true;
                }
            }

            return Result;
        }
    }
}
