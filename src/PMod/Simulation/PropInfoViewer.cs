using PMod.Common.DataStructure;
using PMod.Renderer;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PMod.Simulation
{
    class PropInfoViewer : SingletonMonoBehaviour<PropInfoViewer>
    {
        const float PROP_TEXT_DRAW_DISTANCE = 0.10f;

        GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;
        WorldTextRenderer textRenderer = SingletonMonoBehaviour<WorldTextRenderer>.Instance;
        SimulationMemory simulationMemory = SingletonMonoBehaviour<SimulationMemory>.Instance;
    

        /// <summary>
        /// Indexed by prop index, so listProp must not exceed 4000 entries.
        /// </summary>
        WorldText[] worldTextBuffer = new WorldText[4000];


        List<WorldText> propTexts = new List<WorldText>();

        bool filterFarProps = false;

        public PropInfoViewer() : base()
        {
            textRenderer.AddSource(DrawPropData);

        }

        private List<WorldText> DrawPropData()
        {

            // The same list instance is returned on every call, and its contents are replaced on
            // the next call.
            propTexts.Clear();
            AttachableProp[] propObjects = gWork.listProp;

            for (int propIndex = 0; propIndex < propObjects.Length; propIndex++)
            {
                AttachableProp prop = propObjects[propIndex];
                if (null == prop || prop.monoControlIndex < 0)
                {
                    continue;
                }

                Vector3 propPos = prop.transform.position;
                if (filterFarProps)
                {
                    float dist = (propPos - gWork.katamariPosition).magnitude;
                    // The cutoff grows with the ball: a diameter of 200 keeps props within 20
                    // units.
                    if (dist > PROP_TEXT_DRAW_DISTANCE * gWork.katamariDiameter[0])
                    {
                        continue;
                    }
                }

                if (prop.s16MonoMoveTypeNo < 0)
                {
                    continue;
                }

                WorldText text = worldTextBuffer[propIndex];
                // Hex without leading zeros, e.g. 26 gives "1a". Index 0 trims to nothing, so its
                // label reads "0x/…".
                string propIndexHexStripped = propIndex.ToString("X4").ToLower().TrimStart(new char[] { '0' });
                text.text = string.Format("0x{0}/{1}", propIndexHexStripped, prop.s16MonoMoveTypeNo);
                text.worldPosition = propPos;
                propTexts.Add(text);
            }

            return propTexts;
        }

    }
}
