using System;
using System.Linq;
using UnityEngine;

namespace GameTests
{
    /// <summary>A person's clicks, as the start makes them, without running the frames after.</summary>
    static class Play
    {
        public static void Click(Session session, int value)
        {
            session.Scene.Face(value).SendMessage("OnMouseDown");
        }

        /// <summary>Clicks the person's cards in hand order until one is taken; returns its value.</summary>
        public static int FirstTaken(Session session, int[] hand, Func<int> turn)
        {
            foreach (int value in hand.Where(v => v > 0).ToArray())
            {
                Click(session, value);
                if (turn() != 0)
                {
                    return value;
                }
            }
            return 0;
        }

        /// <summary>Plays the person's cards, running the frames after each, until done or 13 are played.</summary>
        public static void Hand(Session session, int[] hand, Func<int> turn, Func<bool> done)
        {
            for (int played = 0; played < 13 && !done(); played++)
            {
                Xunit.Assert.NotEqual(0, FirstTaken(session, hand, turn));
                session.Settle();
            }
        }
    }
}
