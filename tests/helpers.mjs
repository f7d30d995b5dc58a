// Shared by the tests: Debian's Chromium, the database of Web.config, and pages signed in
// through the sign-in stand-in. Each test makes its own rows.
import { chromium } from 'playwright-core';
import pg from 'pg';

export const site = 'http://127.0.0.1:' + (process.env.PORT || 8080);
export const db = new pg.Pool({ host: '127.0.0.1', user: 'shiftmaster', password: 'shiftmaster', database: 'shiftmaster' });

let browser;
export async function startBrowser() {
    browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-quic', '--no-first-run', '--disable-background-networking',
            '--disable-component-update', '--disable-sync'],
    });
}

export async function stopBrowser() {
    await browser.close();
    await db.end();
}

let count = 0;
// A name no other test uses; short enough for a shift short name.
export function unique(prefix) {
    return prefix + (process.pid % 1000) + '-' + (++count);
}

export async function addCompany() {
    const result = await db.query('INSERT INTO Company (CompanyName) VALUES ($1) RETURNING CompanyId', [unique('Co')]);
    return result.rows[0].companyid;
}

// Gives the user group modify rights on the shift master (module 19).
export async function grant(userGroupId) {
    await db.query('INSERT INTO UserGroupRights VALUES ($1, 19, $2) ON CONFLICT DO NOTHING', [userGroupId, 'modifyPrv']);
}

// A day shift of the company, 09:00 AM to 06:00 PM with a lunch break; values replace columns.
export async function addShift(companyId, values = {}) {
    const row = {
        Level_Id: companyId, Shift_Name: unique('Day'), Shift_ShortName: unique('D'), Shift_Description: 'Day shift',
        Shift_StartTime: '09:00 AM', Shift_EndTime: '06:00 PM', Shift_FirstHalf_StartTime: '09:00 AM',
        Shift_FirstHalf_EndTime: '01:00 PM', Shift_SecondHalf_StartTime: '02:00 PM', Shift_SecondHalf_EndTime: '06:00 PM',
        Shift_BreakStartTime1: '01:00 PM', Shift_BreakEndTime1: '02:00 PM', Shift_TotalWorkingHours: '08:00',
        Shift_FirstHalfWorkingHours: '04:00', Shift_SecondHalfWorkingHours: '04:00', ...values,
    };
    const columns = Object.keys(row);
    const result = await db.query('INSERT INTO Shift (' + columns.join(', ') + ') VALUES ('
        + columns.map((c, i) => '$' + (i + 1)).join(', ') + ') RETURNING Shift_Id', Object.values(row));
    return result.rows[0].shift_id;
}

export async function shiftRow(shiftId) {
    return (await db.query('SELECT * FROM Shift WHERE Shift_Id = $1', [shiftId])).rows[0];
}

// A page signed in as SuperAdmin (group 1) or with the given session values. Its dialogs are
// kept in page.dialogs and accepted, unless answer(message) returns false.
export async function signIn(session = {}, answer = () => true) {
    const page = await (await browser.newContext()).newPage();
    page.dialogs = [];
    page.on('dialog', dialog => {
        page.dialogs.push(dialog.message());
        return answer(dialog.message()) ? dialog.accept() : dialog.dismiss();
    });
    const values = { EmpAutoID: 1, UserGroupName: 'SuperAdmin', userGroup_Id: 1, LevelRights: '', packageID: '', ...session };
    await page.goto(site + '/stubs/SignIn.aspx?' + new URLSearchParams({ ...values, ReturnUrl: '/Web.sitemap' }));
    return page;
}

export async function openShift(page, shiftId) {
    await page.goto(site + '/src/TA_UI_Master_ShiftModify.aspx?SID=' + shiftId);
}

// Types the values into the fields with those ids.
export async function fill(page, fields) {
    for (const [id, value] of Object.entries(fields)) {
        await page.fill('#' + id, value);
    }
}

// Runs the action and waits until that many pages have come (the page it posts back, then those of
// a confirm round trip) and the last has loaded.
export async function postBack(page, action, pages = 1) {
    let count = 0;
    const arrived = new Promise(resolve => page.on('framenavigated', function onNavigated(frame) {
        if (frame === page.mainFrame() && ++count === pages) {
            page.off('framenavigated', onNavigated);
            resolve();
        }
    }));
    await action();
    await arrived;
    await page.waitForLoadState('load');
}

// Posts the form to the Save handler without the client check, as an older page would.
export function postSave(page) {
    return postBack(page, () => page.evaluate(() => __doPostBack('btn_Save', '')));
}

// Waits until a dialog with the text has been shown.
export async function dialogShown(page, text) {
    for (let i = 0; i < 200 && !page.dialogs.some(message => message.includes(text)); i++) {
        await page.waitForTimeout(50);
    }
    if (!page.dialogs.some(message => message.includes(text))) {
        throw new Error('no dialog "' + text + '"; shown: ' + JSON.stringify(page.dialogs));
    }
}
