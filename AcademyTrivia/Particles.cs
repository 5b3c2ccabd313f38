/*
 * Runs a pooled particle system kept entirely in static state. A caller sets emitx, emity and
 * decidetype, then calls particlecreate. That method counts the live particles of that type at
 * that point and tops them up to ppemitter, first reusing free slots and then appending new
 * instances. particleupdate moves every live particle once per call and counts its lifespan down.
 * When the lifespan reaches zero, the slot is marked free for reuse. existingparticles holds the
 * live count and lets particleupdate skip the whole list when nothing is active.
 */
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System;

namespace Academy_Trivia
{
    class Particles
    {
        /// <summary>
        /// Emitter point the particle was spawned from. Its motion accumulates in xyoffset, which
        /// is reset to zero on spawn.
        /// </summary>
        public Vector2 xyorg;
        public Vector2 xyoffset;
        public bool used;
        public int type;
        public int clr;
        public int lifespan;
        public float rot;
        public int halflife;
        public int vspd;
        public int hspd;
        public int size;
        /// <summary>
        /// Shared pool for every emitter; slots are recycled through used, and the list only ever
        /// grows.
        /// </summary>
        public static List<Particles> part = new List<Particles>();
        public static int emitx = -1;
        public static int emity = -1;
        /// <summary>
        /// Target number of live particles for each point and type. A repeat call for the same
        /// point adds only what is needed to refill this number.
        /// </summary>
        public static int ppemitter = 300;
        public static int ppemitterprime;
        public static int decidetype;
        public static int existingparticles = 0;
        public static Random random = new Random();
        /// <summary>
        /// Only particles still in use, at exactly the emitter coordinates and of the same type,
        /// count toward the target. A point whose particles have all expired is refilled to the
        /// full 300.
        /// </summary>
        public static void particlecreate()
        {
            ppemitterprime = 0;
            for (int i = 0; i < part.Count; i++)
            {
                if (part[i].xyorg.X == emitx && part[i].xyorg.Y == emity && part[i].used == true && part[i].type == decidetype)
                {
                    ppemitterprime++;
                }
            }
            // Reuse pass. Random.Next excludes its upper bound, so a reused type 1 particle gets
            // lifespan 5 to 50, vspd -25 to -11, hspd -3 to 2, clr 0 to 4, and size always 1.
            if (ppemitterprime < ppemitter)
            {
                for (int i = 0; i < part.Count; i++)
                {
                    // This guard stops reuse once the target is reached, although the loop runs on
                    // to the end of the list.
                    if (ppemitterprime < ppemitter)
                    {
                        if (part[i].used == false)
                        {
                            part[i].type = decidetype;
                            part[i].xyorg.X = emitx;
                            part[i].xyorg.Y = emity;
                            part[i].xyoffset.X = 0;
                            part[i].xyoffset.Y = 0;
                            if (decidetype == 1)
                            {
                                part[i].lifespan = random.Next(5, 51);
                                part[i].halflife = 8;
                                part[i].vspd = random.Next(-25, -10);
                                part[i].hspd = random.Next(-3, 3);
                                part[i].clr = random.Next(0, 5);
                                part[i].size = random.Next(1, 2);
                            }
                            // A reused type 2 particle gets lifespan 10 to 20, vspd 1 to 10, hspd
                            // -10 to 10, clr 0 or 1, and size 1 to 4.
                            if (decidetype == 2)
                            {
                                part[i].lifespan = random.Next(10, 21);
                                part[i].halflife = 8;
                                part[i].vspd = random.Next(1, 11);
                                part[i].hspd = random.Next(-10, 11);
                                part[i].clr = random.Next(0, 2);
                                part[i].rot = 0;
                                part[i].size = random.Next(1, 5);
                            }
                            part[i].used = true;
                            existingparticles++;
                            ppemitterprime++;
                        }
                    }
                }
            }
            // Runs only when there were not enough free slots. New particles are appended until
            // the target is met, which grows the pool permanently.
            if (ppemitterprime < ppemitter)
            {
                while (ppemitterprime < ppemitter)
                {
                    part.Add(new Particles());
                    part[part.Count - 1].type = decidetype;
                    part[part.Count - 1].xyorg.X = emitx;
                    part[part.Count - 1].xyorg.Y = emity;
                    part[part.Count - 1].xyoffset.X = 0;
                    part[part.Count - 1].xyoffset.Y = 0;
                    // Appended particles use different ranges from reused ones. Type 1 gets hspd
                    // -20 to 19 and size 1 or 2; type 2 gets lifespan 10 to 19, vspd -10 to 10,
                    // and clr always 0.
                    if (decidetype == 1)
                    {
                        part[part.Count - 1].lifespan = random.Next(5, 51);
                        part[part.Count - 1].halflife = 8;
                        part[part.Count - 1].vspd = random.Next(-25, -10);
                        part[part.Count - 1].hspd = random.Next(-20, 20);
                        part[part.Count - 1].clr = random.Next(0, 5);
                        part[part.Count - 1].size = random.Next(1, 3);
                    }
                    if (decidetype == 2)
                    {
                        part[part.Count - 1].lifespan = random.Next(10, 20);
                        part[part.Count - 1].halflife = 8;
                        part[part.Count - 1].vspd = random.Next(-10, 11);
                        part[part.Count - 1].hspd = random.Next(-10, 11);
                        part[part.Count - 1].clr = 0;
                        part[part.Count - 1].rot = 0;
                        part[part.Count - 1].size = random.Next(1, 5);
                    }
                    part[part.Count - 1].used = true;
                    existingparticles++;
                    ppemitterprime++;
                }
            }
        }
        /// <summary>
        /// Loop index for particleupdate, kept as a static field rather than a local.
        /// </summary>
        private static int i;
        public static void particleupdate()
        {
            // Skips the whole scan when nothing is active; this depends on existingparticles
            // rising on every spawn and falling on every expiry.
            if (existingparticles > 0)
            {
                for (i = 0; i < part.Count; i++)
                {
                    if (part[i].used == true)
                    {
                        if (part[i].type == 1)
                        {
                            // Worked example: vspd -20, halflife 8, lifespan 30 gives offset Y -=
                            // -20 - (-17) = -3; as lifespan falls the step grows more negative, so Y
                            // grows faster and the particle drops faster down the screen.
                            part[i].xyoffset.Y -= part[i].vspd - (part[i].halflife - part[i].lifespan + 5);
                            part[i].xyoffset.X += part[i].hspd;
                            // Type 1 gets a fresh random angle from 0 to 360 on each update, while
                            // type 2 turns a steady 0.5 per update.
                            part[i].rot = random.Next(0, 361);
                            part[i].lifespan--;
                            // Each update lowers the lifespan by one, so a particle spawned with
                            // lifespan 5 is freed on its fifth update. Every spawn range starts at
                            // 5 or more, so zero is always reached after at least one step.
                            if (part[i].lifespan == 0)
                            {
                                part[i].used = false;
                                existingparticles--;
                            }
                        }

                        if (part[i].type == 2)
                        {
                            // Type 2 moves in a straight line at its constant spawn velocity, with
                            // no acceleration.
                            part[i].xyoffset.Y += part[i].vspd;
                            part[i].xyoffset.X += part[i].hspd;
                            part[i].rot += 0.5f;
                            part[i].lifespan--;
                            if (part[i].lifespan == 0)
                            {
                                part[i].used = false;
                                existingparticles--;
                            }

                        }
                    }
                }
            }
        }
    }
}
