/*
 * What HDTableView asks of the screen that fills it: the row count, the cell for a row and its height.
 */
public interface HDTableViewDelegate
{
    int numberOfCellsInTableView();
    HDTableViewCell cellForIndex(int index);
    float cellHeightForIndex(int index);
}
