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

        /// <summary>A suit's or a hand's 13 slots: these, then empty slots holding pad.</summary>
        public static int[] Slots(int pad, params int[] first)
        {
            return first.Concat(Enumerable.Repeat(pad, 13 - first.Length)).ToArray();
        }

        /// <summary>
        /// What a computer that can neither follow nor trump gathers to discard, the chosen card first,
        /// from a hand of 1112, 1121 (face 0), 1203 and 1306 whose other slots are played.
        /// </summary>
        public static int[] Discards(Action<int[], int[], int[], int[]> findRestOfArray)
        {
            int[] picked = new int[13];
            findRestOfArray(Slots(200, 11, 0, 15, 31), Slots(0, 1112, 1121, 1203, 1306), new int[13], picked);
            return picked;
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
