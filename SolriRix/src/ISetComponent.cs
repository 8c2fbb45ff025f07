/*
 * Layout contract: float x and y position plus integer width and height setters.
 */
using UnityEngine;

public interface ISetComponent
{
    void SetComponentPosition(float x, float y);

    void SetComponentWidth(int width);

    void SetComponentHeight(int height);
}
