// Job 11: the shift pattern endpoint, through its example page.
import { test, before, after } from 'node:test';
import assert from 'node:assert/strict';
import { startBrowser, stopBrowser, signIn, site } from './helpers.mjs';

before(startBrowser);
after(stopBrowser);

const rows = page => page.$$eval('#pattern tr.row', trs => trs.map(tr => [...tr.cells].map(td => td.textContent)));

test('changing day 3 sets it on every row of the session pattern, with an empty answer', async () => {
    const page = await signIn();
    await page.goto(site + '/examples/ShiftPattern.aspx');
    assert.deepEqual(await rows(page), [['1', '1', '1', '1', '1', '2', '2'], ['2', '2', '2', '2', '2', '1', '1']]);
    const answer = page.waitForResponse(response => response.url().includes('ShiftPatternServer.aspx'));
    await Promise.all([page.waitForEvent('load'), page.selectOption('#day3', '3')]);
    assert.equal((await answer).headers()['content-length'], '0');
    assert.deepEqual(await rows(page), [['1', '1', '3', '1', '1', '2', '2'], ['2', '2', '3', '2', '2', '1', '1']]);
});

test('a day with no column leaves the pattern as it was', async () => {
    const page = await signIn();
    await page.goto(site + '/examples/ShiftPattern.aspx');
    const pattern = await rows(page);
    await page.request.get(site + '/src/ShiftPatternServer.aspx?ddlno=9&newvalue=3');
    await page.reload();
    assert.deepEqual(await rows(page), pattern);
});
