using System;
using System.IO;

namespace botty
{
    /// <summary>
    /// It represents an execution case, with a map, a robots starting position and the position
    /// the user should move the robot
    /// </summary>
    public class TestCase
    {
        public int R { get; private set; }
        public int C { get; private set; }
        public int RobotR { get; private set; }
        public int RobotC { get; private set; }
        public int FinalR { get; private set; }
        public int FinalC { get; private set; }
        public bool[,] M { get; private set; }
        public int CurrentDirection { get; private set; }
        public bool[,] W { get; private set; }

        /// <summary>
        /// Indexed by CurrentDirection, which starts at 0 (column+1). Turn moves to the next pair,
        /// so 0 becomes 1 (row-1).
        /// </summary>
        int[] dr = {  0, -1, 0, 1 };
        int[] dc = {  1,  0, -1, 0 };
      

        /// <summary>
        /// map holds the map text itself, not a path: "R C", then R rows of C space-separated
        /// cells, then robot row and column, then target row and column.
        /// </summary>
        public TestCase(string map)
        {
            StringReader sr = new StringReader(map);

            string line;
            string[] values;

            line = sr.ReadLine();
            values = line.Split(' ');

            this.R = int.Parse(values[0]);
            this.C = int.Parse(values[1]);
            M = new bool[this.R, this.C];
            W = new bool[this.R, this.C];
            

            for(int i =0; i < R; i++)
            {
                line = sr.ReadLine();
                values = line.Split(' ');
                for(int j = 0; j < C; j++)
                {
                    // "1" is a wall; any other token is open.
                    M[i,j] = values[j] == "1";
                }
            }
            line = sr.ReadLine();
            values = line.Split(' ');
            // File positions are 1-based, so "1 1" becomes index 0, 0.
            this.RobotR = int.Parse(values[0])-1;
            this.RobotC = int.Parse(values[1])-1;

            line = sr.ReadLine();
            values = line.Split(' ');
            this.FinalR = int.Parse(values[0]) - 1;
            this.FinalC = int.Parse(values[1]) - 1;


        }

        public bool MoveForward()
        {
            if (!this.CanMove())
                return false;

            RobotR += dr[CurrentDirection];
            RobotC += dc[CurrentDirection];

            return true;
        }

        public bool Marked()
        {
            // A cell ahead outside the grid is never marked.
            int r = RobotR + dr[CurrentDirection];
            int c = RobotC + dc[CurrentDirection];
            return r >= 0 && r < R && c >= 0 && c < C && W[r, c];
        }

        public bool CanMove()
        {
            // A cell ahead outside the grid blocks the robot like a wall.
            int r = this.RobotR + dr[CurrentDirection];
            int c = this.RobotC + dc[CurrentDirection];
            return r >= 0 && r < this.R && c >= 0 && c < this.C && !this.M[r, c];
        }

        public void Mark()
        {
            W[RobotR, RobotC] = true;
        }

        public bool Done()
        {
            // Only position counts; direction is ignored.
            return (this.RobotR == this.FinalR && this.RobotC == this.FinalC);
        }

        public void Turn()
        {
            this.CurrentDirection = (this.CurrentDirection+1)%4;
        }
    }
}
