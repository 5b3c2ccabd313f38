/*
 * Keeps a static pool of reusable particles with two routines over it. particlecreate makes sure
 * the emitter at (emitx, emity) has ppemitter live particles of type decidetype. particleupdate
 * moves every live particle one frame and frees it when its lifespan reaches zero. Callers set
 * emitx, emity and decidetype before calling particlecreate. Freed entries stay in the list with
 * used false and are recycled before new ones are appended. existingparticles counts the live
 * entries so particleupdate can skip empty frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Academy_Trivia
{
    class ParticlesTwo
    {
        public Microsoft.Xna.Framework.Vector2 xyorg, xyoffset;
        public bool used;
        public int type, clr, lifespan, halflife, vspd, hspd, size;
        public float rot;
        /// <summary>
        /// Shared pool. Entries are never removed, only flagged unused.
        /// </summary>
        public static List<Particles> part = new List<Particles>();
        /// <summary>
        /// ppemitter is the target live count for one emitter, and ppemitterprime is the running
        /// count while filling it.
        /// </summary>
        public static int emitx = -1, emity = -1, ppemitter = 300, ppemitterprime, existingparticles = 0, decidetype;
        public static Random random = new Random();
        //---------------------------------------------------------
        private static int i;
        /// <summary>
        /// Counts live particles already at this emitter with this type first, so repeated calls
        /// only top it up. For example, 280 live with a target of 300 adds 20.
        /// </summary>
        public static void particlecreate()
        {
            ppemitterprime = 0;
            i = 0;
            while (i < part.Count)
            {
                if (part[i].xyorg.X == emitx && part[i].xyorg.Y == emity && part[i].used == true && part[i].type == decidetype) { ppemitterprime += 1; }
                i += 1;
            }
            // Unused entries are recycled first, stopping as soon as the target is reached.
            if (ppemitterprime < ppemitter)
            {
                i = 0;
                while (i < part.Count && ppemitterprime < ppemitter)
                {
                    if (part[i].used == false)
                    {
                        part[i].type = decidetype;
                        part[i].xyorg.X = emitx; part[i].xyorg.Y = emity;
                        part[i].xyoffset.X = 0; part[i].xyoffset.Y = 0;
                        //
                        if (decidetype == 1)
                        {
                            // Random.Next excludes its upper bound, so type 1 gets a lifespan of 5
                            // to 50 frames, a vspd of -25 to -11, an hspd of -10 to 9, and size 1.
                            part[i].lifespan = random.Next(5, 51);
                            part[i].halflife = 8;
                            part[i].vspd = random.Next(-25, -10);
                            part[i].hspd = random.Next(-10,10);
                            part[i].clr = random.Next(0, 5);
                            part[i].size = random.Next(1, 2);
                        }
                        if (decidetype == 2)
                        {
                            // Recycled type 2 entries get a lifespan of 10 to 20 frames, a
                            // downward vspd of 1 to 10, and a size of 1 to 4.
                            part[i].lifespan = random.Next(10, 21);
                            part[i].halflife = 8;
                            part[i].vspd = random.Next(1, 11);
                            part[i].hspd = random.Next(-10, 11);
                            part[i].clr = random.Next(0, 2);
                            part[i].rot = 0;
                            part[i].size = random.Next(1, 5);
                        }
                        //
                        part[i].used = true;
                        existingparticles += 1;
                        ppemitterprime += 1;
                    }
                    i += 1;
                }
            }
                //
            if (ppemitterprime < ppemitter)
            {
                // Any shortfall left after recycling is met by appending new entries, so the pool
                // grows to the largest demand seen.
                while (ppemitterprime < ppemitter)
                {
                    part.Add(new Particles());
                    part[part.Count - 1].type = decidetype;
                    part[part.Count - 1].xyorg.X = emitx; part[part.Count - 1].xyorg.Y = emity;
                    part[part.Count - 1].xyoffset.X = 0; part[part.Count - 1].xyoffset.Y = 0;
                    if (decidetype == 1)
                        {
                            part[part.Count - 1].lifespan = random.Next(5, 51); 
                            part[part.Count - 1].halflife = 8;
                            part[part.Count - 1].vspd = random.Next(-25, -10); 
                            part[part.Count - 1].hspd = random.Next(-10, 10);
                            part[part.Count - 1].clr = random.Next(0, 5); 
                            part[part.Count - 1].size = random.Next(1, 2);
                        }
                        if (decidetype == 2)
                        {
                            // Newly appended type 2 entries use these ranges: a lifespan of 10 to
                            // 19 frames, a vspd of -10 to 10, and colour 0.
                            part[part.Count - 1].lifespan = random.Next(10, 20); 
                            part[part.Count - 1].halflife = 8;
                            part[part.Count - 1].vspd = random.Next(-10, 11); 
                            part[part.Count - 1].hspd = random.Next(-10, 11);
                            part[part.Count - 1].clr = 0; 
                            part[part.Count - 1].rot = 0;
                            part[part.Count - 1].size = random.Next(1, 5);
                        }
                        part[part.Count - 1].used = true;
                        existingparticles += 1;
                        ppemitterprime += 1;
                }
            }
        }//particlecreate
        public static void particleupdate()
        {
            // Only types 1 and 2 are moved or freed here.
            if (existingparticles > 0)
            {
                i = 0;
                while (i < part.Count)
                {
                    if (part[i].used == true)
                    {
                        if (part[i].type == 1)
                        {
                            // Type 1 arcs. The vertical step is vspd minus (halflife - lifespan +
                            // 5), which grows by one each frame as lifespan drops. With vspd -20
                            // and lifespan 45, the offset moves 12 upward. At lifespan 33 the step
                            // is zero, and after that the particle falls faster each frame.
                            part[i].xyoffset.Y -= (part[i].vspd - (part[i].halflife - part[i].lifespan + 5));
                            part[i].xyoffset.X += part[i].hspd;
                            part[i].rot = random.Next(0,361);
                            part[i].lifespan -= 1;
                            // Lifespan starts positive and drops by one each frame, so it reaches
                            // exactly zero and the entry returns to the pool.
                            if (part[i].lifespan == 0) { part[i].used = false; existingparticles -= 1; }
                        }
                        if (part[i].type == 2)
                        {
                            // Type 2 moves in a straight line at constant speed while spinning
                            // half a unit per frame.
                            part[i].xyoffset.Y += part[i].vspd;
                            part[i].xyoffset.X += part[i].hspd;
                            part[i].rot += 0.5f;
                            part[i].lifespan -= 1;
                            if (part[i].lifespan == 0) { part[i].used = false; existingparticles -= 1; }
                        }
                    }
                    i += 1;
                }
            }
        }//particleupdate
    }
}
