/*
 * Extends PathToElement with a goal path and reports where the current position stands against it:
 * before, at, or after. goal holds the remaining goal steps with the next step on top, and
 * currentDepth counts the goal levels already matched. The Enter, Exit and Pass overrides update
 * before and after as the base path moves. CanPass, GoalIsChild, GoalIsDeeper and
 * GoalIsMatchingEndTag read this state to tell a caller whether the current element may be skipped
 * whole, must be entered, or closes the goal. SetNewGoal recomputes everything from the current
 * path.
 */
using System.Collections.Generic;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// keeps track of where the xml writer is, relative to a goal path, see <code>PathToElement</code> for more information on the path, 
    /// and <code>XmlPreProcessingReader</code> for information about why it's written the way it is
    /// </summary>
    internal class PathToElementWithGoal : PathToElement
    {
        /// <summary>
        /// Both flags false means the position is at the goal, which is also how ToString reports
        /// it.
        /// </summary>
        private bool after;
        private bool before;
        private int currentDepth;
        private Stack<int> goal;

        #region Constructors

        /// <summary>
        /// constructs a PathToElementWithGoal that describes the point before the first element in the document
        /// </summary>
        public PathToElementWithGoal()
        {
            // With an empty goal and after set, every position counts as past the goal, so CanPass
            // is always true.
            goal = new Stack<int>();
            currentDepth = 0;
            after = true;
            before = false;
        }

        /// <summary>
        /// constructs a PathToElementWithGoal that points to the beginning of the document when compared to the <code>goal</code> path
        /// is only used when a special section break is created, because that requires that the processing stop at the beginning of the group break
        /// </summary>
        /// <param name="goal">the path to the end of the group break</param>
        public PathToElementWithGoal(PathToElement goal)
        {
            this.goal = GetReversedPath(goal);
            currentDepth = 0;
            // An empty goal path makes Peek throw InvalidOperationException; a first step of 0
            // starts the position at the goal rather than before it.
            before = this.goal.Peek() != 0;
            after = false;
        }

        #endregion

        #region Properties

        public bool BeforeGoal
        {
            get { return before; }
        }

        public bool AfterGoal
        {
            get { return after; }
        }

        public bool OnPathToGoal
        {
            get
            {
                // True only while before, sitting one level below the matched depth, with a last
                // index of zero.
                if (before)
                    if (path[path.Count - 1] == 0)
                        if (path.Count == currentDepth + 1)
                            return true;
                return false;
            }
        }

        public bool CanPass
        {
            get
            {
                if (after)
                    return true;
                if (before && path.Count > currentDepth + 1)
                    return true;
                // The else binds to the inner if. For the final goal step 3, indices 0 to 2 can
                // pass; when more steps remain below step 3, only indices 0 and 1 can pass.
                if (path.Count == currentDepth + 1 && goal.Count > 0)
                    if (goal.Count == 1 && path[path.Count - 1] < goal.Peek())
                        return true;
                    else if (path[path.Count - 1] < goal.Peek() - 1)
                        return true;
                return false;
            }
        }

        public bool GoalIsChild
        {
            get
            {
                if (after)
                    return false;
                if (before)
                    if (path.Count == currentDepth + 1)
                        if (path[path.Count - 1] == 0)
                            return true;
                return false;
            }
        }

        public bool GoalIsDeeper
        {
            get
            {
                // A trailing zero is not counted as a level. For example, with path [2,0],
                // currentDepth 0 and two goal steps left, depth 1 is less than 2, so the goal is
                // deeper while before.
                int thisPathDepth = (path[path.Count - 1] == 0) ? path.Count - 1 : path.Count;
                int collectiveDepth = currentDepth + goal.Count;
                return (before && thisPathDepth < collectiveDepth);
            }
        }

        public bool GoalIsMatchingEndTag
        {
            // The goal is fully consumed, and the path is one level below it with index 0.
            get { return before && path.Count == currentDepth + 2 && path[currentDepth + 1] == 0 && goal.Count == 0; }
        }

        #endregion

        public void SetNewGoal(PathToElement goalPath)
        {
            currentDepth = 0;
            goal = GetReversedPath(goalPath);
            // Walks the path from the root, matching each index against the next goal step. Path
            // [1,4] with goal [1,3] matches 1, then 4>3 gives after; path [1,2] gives before. A
            // path equal to the goal ends at the goal, and a shorter path such as [1] ends as
            // after.
            foreach (int i in path)
            {
                if (goal.Count == 0)
                {
                    before = true;
                    after = false;
                    return;
                }
                if (i < goal.Peek())
                {
                    before = true;
                    after = false;
                    return;
                }
                if (i == goal.Peek())
                {
                    goal.Pop();
                    if (goal.Count > 0)
                    {
                        currentDepth++;
                    }
                }
                else if (i > goal.Peek())
                {
                    after = true;
                    before = false;
                    return;
                }
            }
            if (goal.Count == 0)
            {
                before = false;
                after = false;
            }
            else
            {
                before = false;
                after = true;
            }
        }

        public override void Enter()
        {
            bool before1 = before;
            base.Enter();
            if (before1 != before)
            {
                before = true;
                after = false;
            }
            // Entering the element whose index equals the next goal step clears before without
            // setting after.
            if (path.Count == currentDepth + 1 && goal.Count > 0 && path[path.Count - 1] == goal.Peek())
            {
                before = false;
            }
        }

        public override void Exit()
        {
            if (GoalIsChild)
                before = false;
            base.Exit();
            // Leaving back to the goal's level once all steps are matched clears before; otherwise
            // after becomes the opposite of before.
            if (path.Count == currentDepth + 1 && goal.Count == 0)
            {
                before = false;
                return;
            }
            after = !before;
        }

        public override void Pass()
        {
            base.Pass();
            // Only moves at the goal's level change the state. Reaching the next goal step pops
            // it; if steps remain, currentDepth grows and after is set, and if none remain, the
            // position is at the goal. A larger index means the goal was passed.
            if (path.Count == currentDepth + 1)
            {
                if (goal.Count == 0)
                {
                    before = false;
                    after = true;
                    return;
                }
                if (path[path.Count - 1] == goal.Peek())
                {
                    goal.Pop();
                    before = false;
                    if (goal.Count > 0)
                    {
                        currentDepth++;
                        after = true;
                        return;
                    }
                }
                else if (path[path.Count - 1] > goal.Peek())
                {
                    before = false;
                    after = true;
                    return;
                }
            }
        }

        public override string ToString()
        {
            // Produces text such as "at <path>, going to 1->3": the matched prefix of the path,
            // then the remaining goal steps, with the trailing "->" trimmed.
            StringBuilder b = new StringBuilder();
            b.Append("at ");
            b.Append(base.ToString());
            if (BeforeGoal)
            {
                b.Append(", going to ");
                int i = 0;
                foreach (int c in path)
                {
                    if (i++ < currentDepth)
                    {
                        b.Append(c);
                        b.Append("->");
                    }
                }
                if (goal.Count == 0)
                {
                    b.Append(path[currentDepth]);
                    return b.ToString();
                }
                foreach (int d in goal)
                {
                    b.Append(d);
                    b.Append("->");
                }
                return b.ToString(0, b.Length - 2);
            }
            if (AfterGoal)
            {
                b.Append(", and passed goal");
            }
            else
            {
                b.Append(", the goal");
            }
            return b.ToString();
        }
    }
}
