/* Plain stand-in for the native visCephAlgo library (the soft-tissue profile fit), which is not in
   the first commit: the two calls the program makes. The profile through the given points is a
   Catmull-Rom curve with 100 samples for each span between neighbouring points, the last sample of
   a span on its closing point; upper and lower profiles (nProfileType 0 and 1) are fitted alike.
   The build compiles it into libvisCephAlgo.so beside the program. */
#include <stdlib.h>

#define SAMPLES_PER_SPAN 100

static float *linkX;
static float *linkY;
static int linkCount;

static float catmullRom(float p0, float p1, float p2, float p3, float t)
{
    return 0.5f * (2 * p1 + (p2 - p0) * t + (2 * p0 - 5 * p1 + 4 * p2 - p3) * t * t
                   + (3 * p1 - p0 - 3 * p2 + p3) * t * t * t);
}

int vcpaGetProfilePointsLinkNumber(const float *pfX, const float *pfY, int nPointNumber, int nProfileType)
{
    int span, i, k = 0;
    (void)nProfileType;
    linkCount = nPointNumber > 1 ? (nPointNumber - 1) * SAMPLES_PER_SPAN : 0;
    free(linkX);
    free(linkY);
    linkX = malloc(sizeof(float) * (linkCount > 0 ? linkCount : 1));
    linkY = malloc(sizeof(float) * (linkCount > 0 ? linkCount : 1));
    for (span = 0; span + 1 < nPointNumber; span++)
    {
        int a = span > 0 ? span - 1 : span;
        int d = span + 2 < nPointNumber ? span + 2 : span + 1;
        for (i = 0; i < SAMPLES_PER_SPAN; i++, k++)
        {
            float t = (float)i / (SAMPLES_PER_SPAN - 1);
            linkX[k] = catmullRom(pfX[a], pfX[span], pfX[span + 1], pfX[d], t);
            linkY[k] = catmullRom(pfY[a], pfY[span], pfY[span + 1], pfY[d], t);
        }
    }
    return linkCount;
}

int vcpaGetProfilePointsData(float *pfXLink, float *pfYLink, int nPointNumber)
{
    int i, n = nPointNumber < linkCount ? nPointNumber : linkCount;
    for (i = 0; i < n; i++)
    {
        pfXLink[i] = linkX[i];
        pfYLink[i] = linkY[i];
    }
    return n;
}
